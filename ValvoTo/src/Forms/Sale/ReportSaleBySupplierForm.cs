/*
 * Reports per-product buy, return, sale and stock figures, either for the goods linked to one
 * supplier or for a single product, optionally limited to a date range. btnShow_Click checks the
 * inputs, builds a SQL filter, calls SaleHeaderDocClass.GetSaleBySupplier and binds the first
 * result table to the grid. It also keeps the first and third tables, the supplier and the
 * code-column names in fields. The two print buttons read only those fields, so Show has to
 * succeed before either can print. Choosing a supplier, from the list or by typing its code and
 * pressing Enter, fills the balance boxes from MoeinClass and CSClass.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Forms.Engin;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using CrystalDecisions.CrystalReports.Engine;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.CS;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// Report screen for a supplier or a single product with an optional date range. Only one
    /// instance is kept open through Constructor, and the shown tables are kept for the A4 and 8 cm
    /// prints.
    /// </summary>
    public class ReportSaleBySupplierForm : ValvoTo.Forms.Global.ForInheritForm
    {
        #region SingleTone

        /// <summary>
        /// Set by Constructor on first use and set back to null by OnClosed, so at most one form is
        /// tracked at a time.
        /// </summary>
        private static ReportSaleBySupplierForm _reportSaleBySupplierFormInstance;
        #endregion

        #region Fields
        /// <summary>
        /// Product rows from table 0 of the last non-empty result, with decimal columns already
        /// converted to double. It stays null until a Show returns rows, and both print handlers
        /// read it.
        /// </summary>
        private DataTable _dtReport;
        /// <summary>
        /// Table 2 of the last non-empty result. The A4 print reads only its first row, for the
        /// report totals.
        /// </summary>
        private DataTable _dtTotals;
        /// <summary>
        /// Copied from txtSupplier on each Show that gets past the input checks. Guid.Empty here
        /// makes both print buttons do nothing.
        /// </summary>
        private Guid _supplierID = Guid.Empty;
        /// <summary>
        /// Kept current by goodTextBoxUserControl1_GoodSelected. It is Guid.Empty while no product
        /// is chosen.
        /// </summary>
        private Guid _goodID = Guid.Empty;
        /// <summary>
        /// Code-column names from the settings row of the last non-empty result. The A4 print
        /// writes them into its column headers.
        /// </summary>
        private string _goodCode2Name;
        private string _goodCode1Name;
        #endregion

        #region Controls
        /// <summary>
        /// Designer component container, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShow;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbarUserControl1;
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private System.Windows.Forms.Panel panel2;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private System.Windows.Forms.Panel panel1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkGood;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDate;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Splitter splitter1;
        private ValvoTo.UserControls.Global.ListTextBoxUserControl txtSupplier;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderAccountWithCheque;
        private System.Windows.Forms.Label lblReminderStateWithCheque;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebSupplierCode;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderSupplierAccount;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblSupplierState;
        private System.Windows.Forms.Label label15;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnPrint;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnPrint8cm;
        #endregion

        /// <summary>
        /// Builds the controls only. The pickers get their starting dates later, in the Load
        /// handler.
        /// </summary>
        public ReportSaleBySupplierForm()
        {
            // Creates and lays out every control and wires all the event handlers used below.
            InitializeComponent();
        }

        #region ReportSaleBySupplier_Load
        /// <summary>
        /// Wired to the form's Load event in InitializeComponent, so it runs once, before the form
        /// is first shown.
        /// </summary>
        private void ShowSaleOrdersForm_Load(object sender, EventArgs e)
        {
            // Both pickers start at the current date and time.
            this.pccFrom.CurrentDate = this.pccTo.CurrentDate = DateTime.Now;
        }
        #endregion

        #region ReportSaleBySupplierForm
        /// <summary>
        /// Returns the single open instance, creating it when there is none and bringing it to the
        /// front when there is. The caller still has to show a newly created form.
        /// </summary>
        public static ReportSaleBySupplierForm Constructor()
        {
            // The field is null both before the first call and after OnClosed has cleared it, so
            // either case builds a new, not yet shown, form.
            if (_reportSaleBySupplierFormInstance == null)
            {
                _reportSaleBySupplierFormInstance = new ReportSaleBySupplierForm();
            }
            else
            {
                // An existing window is raised and focused instead of a second one being created.
                _reportSaleBySupplierFormInstance.Activate();
            }
            // The same object is returned on every call until the form is closed.
            return _reportSaleBySupplierFormInstance;
        }
        #endregion

        #region Override

        #region OnClosed
        /// <summary>
        /// Disposes the instance and clears the static field, so the next Constructor call builds a
        /// fresh form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Disposes through the static field, which refers to this same form while it is open.
            if (_reportSaleBySupplierFormInstance != null)
            {
                _reportSaleBySupplierFormInstance.Dispose(true);
            }
            // Cleared even when it was already null, so a later Constructor call never gets a
            // disposed form.
            _reportSaleBySupplierFormInstance = null;
            // The base close handling runs after the instance is released and the field is
            // cleared.
            base.OnClosed(e);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion

        #region btnShow_Click
        /// <summary>
        /// Validates the product and supplier choice, builds a WHERE clause, queries and binds the
        /// result. It then lays out the grid columns once, while the grid has no saved layout. Any
        /// exception is logged with source "Show", and the grid keeps whatever it showed before.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // _goodID is kept up to date by goodTextBoxUserControl1_GoodSelected.
                Guid goodID = _goodID;
                // With the product filter on, LoadGood asks the product box to resolve its entry.
                // A selection reaches _goodID through the GoodSelected handler.
                if (chkGood.Checked)
                {
                    goodTextBoxUserControl1.LoadGood();
                    // If no product is resolved, a warning is shown and the method stops before
                    // any field or the grid changes.
                    if (_goodID == Guid.Empty)
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("لطفا کالای مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                        return;
                    }
                }
                else goodID = Guid.Empty;
                // With the product filter off, goodID has been cleared, so a supplier is then
                // required. With it on, a selected product is enough.
                if (txtSupplier.SelectedID == Guid.Empty && goodID == Guid.Empty)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("لطفا تامین کننده را انتخاب نمایید", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    return;
                }
                // Stored before the query runs, so _supplierID changes even when the query then
                // returns no rows. It is Guid.Empty when the report runs by product with no
                // supplier chosen.
                _supplierID = txtSupplier.SelectedID;
                // Each clause added below begins with " AND ", so clauses can be joined in any
                // order before the first AND is replaced.
                string condition = string.Empty;
                // With the product filter off, goods are limited to those linked to the supplier
                // in tblRefrenceGoodToSupplier. With it on, the supplier plays no part in the
                // filter.
                if (!chkGood.Checked)
                {
                    // Here the product filter is off, so the checks above guarantee a non-empty
                    // supplier ID is inserted as a quoted literal.
                    condition += " AND dbo.tblSaleDetailDocs.GoodID IN (SELECT GoodID FROM tblRefrenceGoodToSupplier WHERE SupplierID = '" + txtSupplier.SelectedID.ToString() + "')";
                }
                else
                {
                    // Product mode matches exactly one GoodID, inserted as a quoted literal.
                    condition += " AND dbo.tblSaleDetailDocs.GoodID = '" + goodID.ToString() + "'";
                }
                // Without the date flag, no date clause is added and every sale date is included.
                if (chkDate.Checked)
                {
                    // The start gets 0:0:0 and the end 23:59:59, so both chosen days are included
                    // whole. The same dates also go to GetSaleBySupplier with the chkDate flag.
                    condition += " AND dbo.tblSaleHeaderDocs.Date BETWEEN '" + pccFrom.CurrentDate.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'";
                }
                // One of the two branches above always adds a clause, so the condition always
                // starts with " AND". Substring(4) drops those four characters and WHERE is put in
                // front: " AND x = 1" becomes " WHERE  x = 1".
                if (condition.StartsWith(" AND")) condition = " WHERE " + condition.Substring(4, condition.Length - 4);
                // Each single quote in the condition is doubled before the call, so '…' becomes
                // ''…''. The supplier ID, both picker dates and the date flag are also passed
                // separately, whether or not the condition uses them.
                DataSet dts = SaleHeaderDocClass.GetSaleBySupplier(txtSupplier.SelectedID, condition.Replace("'", "''"), pccFrom.CurrentDate, pccTo.CurrentDate,chkDate.Checked);
                // On an empty result, the grid is cleared and the method returns before _dtReport
                // and _dtTotals are replaced.
                if (dts == null || dts.Tables.Count == 0 || dts.Tables[0].Rows.Count == 0)
                {
                    // _dtReport and _dtTotals keep the previous result, so a later print still
                    // prints that earlier report.
                    extendedGridEXView1.MainGridEX.DataSource = null;
                    return;
                }
                // Expected layout of the result. Table 0 holds one row per product, table 1 a
                // single settings row with the ShowGoodCode and CodePropertyID name columns, and
                // table 2 the totals used by the A4 print. Table 1 is read at row 0 without a row
                // check.
                _dtReport = dts.Tables[0];
                // Table 1 is not kept. It is read only below, for the code-column flags and names.
                _dtTotals = dts.Tables[2];
                // Converted in place through ref before binding, so the grid and both printouts
                // read the converted table.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref _dtReport);

                // Both grid settings are read from GlobalSettingsClass on every Show, so a changed
                // setting takes effect at the next Show.
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // Binding happens after the conversion, so the grid shows doubles rather than
                // decimals.
                extendedGridEXView1.SetDataSource(_dtReport, true);

                #region Show extendedGridEXView1 Columns

                // Each flag controls whether its GoodCode column is shown.
                bool showGoodCode1, showGoodCode2, showGoodCode3;
                // TryParse leaves false when the value is null or not a boolean, which keeps that
                // code column hidden.
                bool.TryParse(dts.Tables[1].Rows[0]["ShowGoodCode1"].ToString(), out showGoodCode1);
                bool.TryParse(dts.Tables[1].Rows[0]["ShowGoodCode2"].ToString(), out showGoodCode2);
                bool.TryParse(dts.Tables[1].Rows[0]["ShowGoodCode3"].ToString(), out showGoodCode3);
                // Used as grid captions below. They are shown as-is, including when empty.
                string GoodCode1Name = dts.Tables[1].Rows[0]["CodePropertyID1Name"].ToString();
                string GoodCode2Name = dts.Tables[1].Rows[0]["CodePropertyID2Name"].ToString();
                string GoodCode3Name = dts.Tables[1].Rows[0]["CodePropertyID3Name"].ToString();

                // Kept for the A4 print, which writes them into its column headers when they are
                // not empty.
                this._goodCode1Name = GoodCode1Name;
                // The third code name is not kept, because the A4 print has header boxes for the
                // first two codes only.
                this._goodCode2Name = GoodCode2Name;
                // Columns are arranged only while the grid has no layout set; otherwise the
                // existing layout is left as it is.
                if (!this.extendedGridEXView1.LayoutIsSet &&
                    this.extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // Every column is hidden first, and only the columns named below are shown
                    // again, in the order listed. Integer columns use "{0:#,#}", which shows
                    // 1234567 as "1,234,567" and 0 as an empty cell.
                    foreach (Janus.Windows.GridEX.GridEXColumn column in this.extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Only long and int columns get right alignment and the thousands format.
                        // The decimal columns, converted to double above, keep the grid's default
                        // format.
                        if (column.Type == typeof(long) ||
                            column.Type == typeof(int)
                            )
                        {
                            column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            column.FormatMode = Janus.Windows.GridEX.FormatMode.Inherited;
                            column.FormatString = "{0:#,#}";

                        }
                        // Applies to every column, whatever its type, including any column the
                        // query adds that is not listed below.
                        column.Visible = false;
                    }
                    // pos advances only for a column that is actually shown, so a missing or
                    // switched-off column leaves no gap in the order.
                    int pos = 0;

                    // A code column is shown only when its settings flag is true and the bound
                    // table has that column. With flags true, false, true, GoodCode1 gets position
                    // 0, GoodCode3 position 1 and GoodName position 2.
                    if (showGoodCode1 && this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode1"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode1"].Caption = GoodCode1Name;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode1"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode1"].Visible = true;
                        pos++;
                    }
                    if (showGoodCode2 &&
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode2"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode2"].Caption = GoodCode2Name;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode2"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode2"].Visible = true;
                        pos++;
                    }
                    if (showGoodCode3 &&
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode3"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode3"].Caption = GoodCode3Name;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode3"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode3"].Visible = true;
                        pos++;
                    }
                    // From here on, each column is shown whenever it exists, with a fixed caption
                    // and the next free position.
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                        pos++;
                    }
                    // Total bought quantity for the product.
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["TotalBuy"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["TotalBuy"].Caption = "خرید";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["TotalBuy"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["TotalBuy"].Visible = true;
                        pos++;
                    }
                    // Quantity returned on purchases.
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["BuyReturnCount"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["BuyReturnCount"].Caption = "مرجوعی از خرید";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["BuyReturnCount"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["BuyReturnCount"].Visible = true;
                        pos++;
                    }
                    // Net purchase column, placed right after its two inputs.
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["BuyByReturnCount"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["BuyByReturnCount"].Caption = "خرید - مرجوعی";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["BuyByReturnCount"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["BuyByReturnCount"].Visible = true;
                        pos++;
                    }
                    // Total sold quantity.
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["TotalSale"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["TotalSale"].Caption = "فروش";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["TotalSale"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["TotalSale"].Visible = true;
                        pos++;
                    }
                    // Quantity returned on sales.
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["SaleReturnCount"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["SaleReturnCount"].Caption = "مرجوعی از فروش";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["SaleReturnCount"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["SaleReturnCount"].Visible = true;
                        pos++;
                    }
                    // Net sale column, placed right after its two inputs.
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["SaleByReturnCount"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["SaleByReturnCount"].Caption = "فروش - مرجوعی";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["SaleByReturnCount"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["SaleByReturnCount"].Visible = true;
                        pos++;
                    }
                    // Overall stock, shown whatever the date filter is.
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExistCount"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExistCount"].Caption = "موجودی کل";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExistCount"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExistCount"].Visible = true;
                        pos++;
                    }
                    // Stock up to the chosen date is shown only when the date filter is on.
                    if (chkDate.Checked && this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExistCountWithDate"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExistCountWithDate"].Caption = "موجودی تا تاریخ انتخاب شده";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExistCountWithDate"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["ExistCountWithDate"].Visible = true;
                        pos++;
                    }
                    // Average buy price, shown last when it exists.
                    if (this.extendedGridEXView1.MainGridEX.RootTable.Columns["AVGBuy"] != null)
                    {
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["AVGBuy"].Caption = "میانگین قیمت خرید";
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["AVGBuy"].Position = pos;
                        this.extendedGridEXView1.MainGridEX.RootTable.Columns["AVGBuy"].Visible = true;
                        pos++;
                    }
                    // Auto-resize is turned off before sizing to the data width. Wide content
                    // therefore widens its column instead of being squeezed into the grid width.
                    this.extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    this.extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
                    // Sizing runs once, after every column's visibility and position are set.
                    this.extendedGridEXView1.MainGridEX.AutoSizeColumns();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Covers failures in the query, the conversion and the layout. A failure after
                // SetDataSource leaves the new data bound with a partial layout.
                LogExceptions.LogThis("ReportSaleBySupplier", "Show", ex, true);
            }
        }
        #endregion

        #region btnPrint_Click
        /// <summary>
        /// Prints the A4 report from the stored result, not from what the grid currently shows.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing needs a shown report and a selected supplier. A report run for a product
            // with no supplier selected does not print.
            if (_dtReport == null || _supplierID == Guid.Empty)
            {
                return;
            }
            // A new report object is created on each click and is not kept in a field.
            CrystalReports.SaleReportBySupplier saleReportBySupplier = new CrystalReports.SaleReportBySupplier();
            // The data table and header texts are filled in the InitReport handler, which runs
            // when Load is called.
            saleReportBySupplier.InitReport += saleReportBySupplier_InitReport;
            // Load raises InitReport with the report as sender. Filling, printing and disposing
            // all happen inside that handler.
            saleReportBySupplier.Load();
        }

        /// <summary>
        /// Builds a string table from _dtReport, fills the header and total text objects, sends one
        /// copy straight to the printer and disposes the report.
        /// </summary>
        private void saleReportBySupplier_InitReport(object sender, EventArgs e)
        {
            try
            {
                // The as cast yields null for any other sender type, and then nothing is printed.
                ReportClass reportClass = sender as CrystalReports.SaleReportBySupplier;
                if (reportClass != null)
                {
                    // Quantities are held as strings here so their zero decimals can be trimmed
                    // before printing.
                    DataTable dtBuy = new DataTable();
                    // Row is the only int column. Everything else is text, so the trimmed
                    // quantities print exactly as built below.
                    dtBuy.Columns.Add("Row", typeof(int));
                    dtBuy.Columns.Add("GoodName", typeof(string));
                    dtBuy.Columns.Add("GoodCode1", typeof(string));
                    dtBuy.Columns.Add("GoodCode2", typeof(string));
                    dtBuy.Columns.Add("TotalBuy", typeof(string));
                    dtBuy.Columns.Add("BuyReturnCount", typeof(string));
                    dtBuy.Columns.Add("TotalSale", typeof(string));
                    dtBuy.Columns.Add("SaleReturnCount", typeof(string));
                    dtBuy.Columns.Add("ExistCount", typeof(string));
                    dtBuy.Columns.Add("AVGBuy", typeof(string));
                    // One output row per row of _dtReport, in the table's own order.
                    for (int i = 0; i < _dtReport.Rows.Count; i++)
                    {
                        DataRow dr = dtBuy.NewRow();
                        // Numbering starts at 1, so the first product prints as row 1.
                        dr["Row"] = i + 1;
                        dr["GoodName"] = _dtReport.Rows[i]["GoodName"].ToString();
                        // A missing GoodCode1 or GoodCode2 column in _dtReport throws. That is
                        // caught below and logged, and nothing prints.
                        dr["GoodCode1"] = _dtReport.Rows[i]["GoodCode1"].ToString();
                        dr["GoodCode2"] = _dtReport.Rows[i]["GoodCode2"].ToString();
                        // ".000" is removed before ".00". In the other order, "12.000" would lose
                        // its ".00" first and print as "120". In this order, "12.000" prints as
                        // "12" and "7.00" as "7".
                        dr["TotalBuy"] = _dtReport.Rows[i]["TotalBuy"].ToString().Replace(".000", "").Replace(".00", "");
                        dr["BuyReturnCount"] = _dtReport.Rows[i]["BuyReturnCount"].ToString().Replace(".000", "").Replace(".00", "");
                        dr["TotalSale"] = _dtReport.Rows[i]["TotalSale"].ToString().Replace(".000", "").Replace(".00", "");
                        dr["SaleReturnCount"] = _dtReport.Rows[i]["SaleReturnCount"].ToString().Replace(".000", "").Replace(".00", "");
                        dr["ExistCount"] = _dtReport.Rows[i]["ExistCount"].ToString().Replace(".000", "").Replace(".00", "");
                        long avgBuy;
                        // A value that is not a whole number fails to parse and leaves avgBuy at
                        // 0, which "{0:#,#}" prints as an empty string.
                        long.TryParse(_dtReport.Rows[i]["AVGBuy"].ToString(), out avgBuy);
                        // Adds thousands separators, so 1234567 prints as "1,234,567".
                        dr["AVGBuy"] = string.Format("{0:#,#}", avgBuy);
                        dtBuy.Rows.Add(dr);
                    }
                    // The data source is set before the text objects are filled. The text objects
                    // do not depend on the rows.
                    reportClass.SetDataSource(dtBuy);
                    ((TextObject)reportClass.ReportDefinition.ReportObjects["txtSalesroomName"]).Text = SalesroomInfoClass.Address;
                    ((TextObject)reportClass.ReportDefinition.ReportObjects["txtSalesroomPhone"]).Text = SalesroomInfoClass.Phone + " - " + SalesroomInfoClass.Phone2;
                    // ConvertDate fills printDate through ref with today's date in the Persian
                    // calendar.
                    string printDate = string.Empty;
                    ConvertDate.ConvertDominiDateToPersianDate(ref printDate, DateTime.Now);
                    ((TextObject)reportClass.ReportDefinition.ReportObjects["txtDate"]).Text = printDate;
                    // The code is converted to text for the customer-code box.
                    string csCode = CSClass.GetCSCode(_supplierID).ToString();
                    ((TextObject)reportClass.ReportDefinition.ReportObjects["txtCustomerCode"]).Text = csCode;
                    // The first and last names and the phones are read separately from CSClass for
                    // the same _supplierID.
                    string csFName = CSClass.GetCSFName(_supplierID);
                    string csLName = CSClass.GetCSLName(_supplierID);
                    string csPhones = CSClass.GetCSPhones(_supplierID);
                    // For a legal customer, the first-name field goes to the legal name box and
                    // the last name to the customer name box. Otherwise both are joined with a
                    // space.
                    if (CSClass.IsLegalCustomer(_supplierID))
                    {
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtLegalCustomerName"]).Text = csFName;
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtCustomerName"]).Text = csLName;
                    }
                    else
                    {
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtCustomerName"]).Text = csFName + " " + csLName;
                    }
                    ((TextObject)reportClass.ReportDefinition.ReportObjects["txtCustomerPhone"]).Text = csPhones;
                    ((TextObject)reportClass.ReportDefinition.ReportObjects["txtCustomerAddress"]).Text = CSClass.GetCSAddress(_supplierID);
                    // Totals are written only when the totals table has a row; otherwise the
                    // report keeps its own text for these fields.
                    if (_dtTotals != null && _dtTotals.Rows.Count > 0)
                    {
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtTotalExistCount"]).Text = _dtTotals.Rows[0]["ExistCount"].ToString().Replace(".000", "").Replace(".00", "");
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtTotalSaleReturn"]).Text = _dtTotals.Rows[0]["ReturnSale"].ToString().Replace(".000", "").Replace(".00", "");
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtTotalSale"]).Text = _dtTotals.Rows[0]["Sale"].ToString().Replace(".000", "").Replace(".00", "");
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtTotalBuyReturn"]).Text = _dtTotals.Rows[0]["ReturnBuy"].ToString().Replace(".000", "").Replace(".00", "");
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtTotalBuy"]).Text = _dtTotals.Rows[0]["Buy"].ToString().Replace(".000", "").Replace(".00", "");
                        // The total price is parsed as a decimal so it can be formatted with
                        // thousands separators. 2500000 prints as "2,500,000".
                        decimal sumprice;
                        // A value that fails to parse leaves sumprice at 0, which prints as an
                        // empty string.
                        decimal.TryParse(_dtTotals.Rows[0]["SumPrice"].ToString(), out sumprice);
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtSumPrice"]).Text = string.Format("{0:#,#}", sumprice);
                    }
                    // An empty name leaves the report's own header text in place.
                    if (_goodCode1Name != string.Empty)
                    {
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtGoodCode1Name"]).Text = _goodCode1Name;
                    }
                    // The second code header follows the same empty-name rule as the first.
                    if (_goodCode2Name != string.Empty)
                    {
                        ((TextObject)reportClass.ReportDefinition.ReportObjects["txtGoodCode2Name"]).Text = _goodCode2Name;
                    }

                    // With no printer configured, the printer stored in the report is kept.
                    if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                        reportClass.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                    // Sets all four page margins to zero before printing.
                    reportClass.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                    // One collated copy, pages 0 through 10000.
                    reportClass.PrintToPrinter(1, true, 0, 10000);
                    // The report is disposed here, inside its own InitReport handler, once
                    // PrintToPrinter returns.
                    reportClass.Dispose();

                }
            }
            catch (Exception ex)
            {
                // Any failure while building, filling or printing is logged with source "Print",
                // and no report is printed.
                LogExceptions.LogThis("ReportSaleBySupplier", "Print", ex, true);
            }
        }
        #endregion

        #region txtCustomers_SelectedIDChanged
        /// <summary>
        /// Runs on supplier selection and on lookup by code. The code box is set even when id is
        /// empty.
        /// </summary>
        private void txtCustomers_SelectedIDChanged(Guid id, string code)
        {
            // The balances refresh only for a real ID. An empty ID leaves the previous balance
            // boxes as they were but still updates the code box below.
            if (id != Guid.Empty)
            {
                // Both values are filled through ref by MoeinClass.GetReminderAccount for the CS
                // table.
                long reminderaccount = 0;
                string accountState = string.Empty;
                MoeinClass.GetReminderAccount(DBTables.CS, id, ref reminderaccount, ref accountState, false);
                // The magnitude is shown here, and the direction comes from accountState in the
                // label next to it.
                nebReminderSupplierAccount.Text = Math.Abs(reminderaccount).ToString();
                lblSupplierState.Text = accountState;

                // Cheque amount for the same account, added to the balance below.
                long chequeAmount = CSClass.Get_GetChequeAmount(id);

                // A negative balance counts as zero before the cheques are added. With a balance
                // of -500 and cheques of 200, the total is 200 (Debtor); with 300 and 200, it is
                // 500. The first box above still shows the unclamped balance as an absolute value,
                // next to its own state label.
                if (reminderaccount < 0)
                    reminderaccount = 0;

                // Since the balance was clamped to zero or more, the sum is negative only if the
                // cheque amount is negative.
                long sumReminderWithCheque = reminderaccount + chequeAmount;
                // As with the first box, the magnitude is shown and the direction goes into the
                // state label.
                nebReminderAccountWithCheque.Text = Math.Abs(sumReminderWithCheque).ToString();
                // Exactly one of the three conditions holds, so the state label is always
                // overwritten.
                if (sumReminderWithCheque < 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Creditor;
                if (sumReminderWithCheque == 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Settle;
                if (sumReminderWithCheque > 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Debtor;
            }
            // Runs for empty IDs too. After a list pick it shows that supplier's code, and after
            // an Enter lookup it writes back the typed code.
            nebSupplierCode.Text = code;
        }

        #endregion

        #region nebCustomerCode_KeyPress
        /// <summary>
        /// Runs on each key press in the code box. Only Enter acts.
        /// </summary>
        private void nebCustomerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as a carriage return, '\r'.
            if (e.KeyChar == '\r')
            {
                // Enter looks the supplier up by the number in the code box.
                Guid supplierID = CSClass.GetCustomerID((long)nebSupplierCode.Value);
                // Customers are searched first and suppliers second. A code found among customers
                // is used even if a supplier has the same code. The decimal Value is cast to long.
                if (supplierID == Guid.Empty) supplierID = CSClass.GetSupplierID((long)nebSupplierCode.Value);
                if (supplierID != Guid.Empty)
                {
                    // After this lookup the box stays on the Customers list; the designer sets it
                    // to Suppliers.
                    txtSupplier.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers;
                    // Both the ID and the display name are set from the lookup.
                    txtSupplier.SelectedID = supplierID;
                    txtSupplier.Text = CSClass.GetCSName(supplierID);
                    // txtSupplier is set up with RaiseEvent = false in the designer, and the
                    // balances are refreshed here by calling the handler directly.
                    txtCustomers_SelectedIDChanged(supplierID, nebSupplierCode.Text);
                }
                else
                {
                    // An unknown code clears the name and resets both balances and state labels to
                    // "---".
                    txtSupplier.Text = string.Empty;
                    // The chained assignment sets both balance boxes to 0 in one statement.
                    nebReminderAccountWithCheque.Value = nebReminderSupplierAccount.Value = 0;
                    lblReminderStateWithCheque.Text = lblSupplierState.Text = "---";
                }
            }
        }
        #endregion

        #region goodTextBoxUserControl1_GoodSelected
        /// <summary>
        /// Raised by the product box when a product is chosen or cleared, including through
        /// LoadGood in btnShow_Click.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            // Cleared first, so a null selection removes the previously chosen product.
            _goodID = Guid.Empty;
            if (good != null)
                _goodID = good.GoodID;
        }
        #endregion

        #region txtCustomers_TextChanged
        /// <summary>
        /// Raised when the supplier box text changes. Only a blank or whitespace-only text resets
        /// the code, the balances and the state labels.
        /// </summary>
        private void txtCustomers_TextChanged()
        {
            // Trim means a text of only spaces counts as empty.
            if (txtSupplier.Text.Trim() == string.Empty)
            {
                // Only the displayed values are reset. txtSupplier.SelectedID is not changed here.
                nebSupplierCode.Value = 0;
                nebReminderAccountWithCheque.Value = nebReminderSupplierAccount.Value = 0;
                lblReminderStateWithCheque.Text = lblSupplierState.Text = "---";
            }
        }
        #endregion
        /// <summary>
        /// Supplier and product inputs are exclusive; only one of them is enabled at a time.
        /// </summary>
        private void chkGood_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the product box disables both supplier inputs, and unchecking it enables
            // them again.
            txtSupplier.Enabled = nebSupplierCode.Enabled = !chkGood.Checked;
            // The product box is disabled in the designer and from then on follows the checkbox.
            goodTextBoxUserControl1.Enabled = chkGood.Checked;
        }

        /// <summary>
        /// Keeps the date pickers' enabled state in step with the date checkbox.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are disabled in the designer and follow chkDate from then on.
            pccFrom.Enabled = pccTo.Enabled = chkDate.Checked;
        }

        /// <summary>
        /// Opens the product editor for the double-clicked row.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            try
            {
                // The product editor opens only for a data row whose table has a GoodID column.
                if (this.extendedGridEXView1.CurrentRow != null &&
                    this.extendedGridEXView1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record &&
                    this.extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    // The cell value is cast directly to Guid, so GoodID must hold a Guid.
                    UpdateGoodForm updateGoodForm = new UpdateGoodForm(ValvoTo.Classes.Goods.Good.Load((Guid)this.extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                    // The editor is modal, so this form waits until it closes, and then the editor
                    // is disposed. Any exception, such as a failed Guid cast, is ignored and
                    // nothing opens.
                    updateGoodForm.ShowDialog();
                    updateGoodForm.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired to the toolbar print button, which the designer hides. The visible print buttons
        /// are btnPrint and btnPrint8cm.
        /// </summary>
        private void toolbarUserControl1_PrintButtonClick(object obj, EventArgs e)
        {
        }

        /// <summary>
        /// Prints the 8 cm receipt from the stored result. It uses its own report class and its own
        /// InitReport handler.
        /// </summary>
        private void btnPrint8cm_Click(object sender, EventArgs e)
        {
            // Same precondition as the A4 print: a shown report and a selected supplier.
            if (_dtReport == null || _supplierID == Guid.Empty)
            {
                return;
            }
            // A new receipt object is created on each click. Load then triggers the handler below.
            CrystalReports.SaleReportBySupplier8cm saleReportBySupplier = new CrystalReports.SaleReportBySupplier8cm();
            saleReportBySupplier.InitReport += saleAndBuyReturnInvoice8C_InitReport;
            saleReportBySupplier.Load();
        }

        /// <summary>
        /// The 8 cm receipt lists only the first code, the name and the total stock, with the stock
        /// value printed untrimmed.
        /// </summary>
        private void saleAndBuyReturnInvoice8C_InitReport(object sender, EventArgs e)
        {
            try
            {
                ReportClass reportClass = sender as CrystalReports.SaleReportBySupplier8cm;
                if (reportClass != null)
                {
                    // Three text columns: first code, name and stock.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Code", typeof(string));
                    dt.Columns.Add("Name", typeof(string));
                    dt.Columns.Add("Count", typeof(string));
                    // One receipt line per row of _dtReport, with no row number.
                    for (int i = 0; i < _dtReport.Rows.Count; i++)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Code"] = _dtReport.Rows[i]["GoodCode1"].ToString();
                        dr["Name"] = _dtReport.Rows[i]["GoodName"].ToString();
                        dr["Count"] = _dtReport.Rows[i]["ExistCount"].ToString();
                        dt.Rows.Add(dr);
                    }
                    // The table is attached before the header texts are set.
                    reportClass.SetDataSource(dt);

                    string printDate = string.Empty;
                    // Same date conversion as the A4 print: today in the Persian calendar.
                    ConvertDate.ConvertDominiDateToPersianDate(ref printDate, DateTime.Now);
                    ((TextObject)reportClass.ReportDefinition.ReportObjects["txtDate"]).Text = printDate;
                    // Only the combined name goes on the receipt. The code, phones and address are
                    // not printed.
                    string customerName = CSClass.GetCSName(_supplierID);
                    ((TextObject)reportClass.ReportDefinition.ReportObjects["txtCS"]).Text = customerName;

                    // This receipt uses SaleSettingsClass.Printer, while the A4 print uses
                    // GlobalSettingsClass.SelectedPrinter.
                    if (!string.IsNullOrEmpty(SaleSettingsClass.Printer))
                        reportClass.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                    // Zero margins on all four sides, as in the A4 print.
                    reportClass.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                    // One collated copy of pages 0 to 10000, the same call as the A4 print.
                    reportClass.PrintToPrinter(1, true, 0, 10000);
                    reportClass.Dispose();

                }
            }
            catch (Exception ex)
            {
                // The log source here is the handler name, unlike "ReportSaleBySupplier" in the A4
                // handler.
                LogExceptions.LogThis("saleAndBuyReturnInvoice8C_InitReport", "Print", ex, true);
            }
        }

        private void toolbarUserControl1_HelpButtonClick(object obj, EventArgs e)
        {
            // A new help window is opened on each click and shown without blocking this form.
            ValvoTo.Forms.Help.SuplierSaleReportHelpForm f = new ValvoTo.Forms.Help.SuplierSaleReportHelpForm();
            // Show is not modal, so the help window and this form can both be used, and several
            // help windows can be open at once.
            f.Show();
        }

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            // Closing raises OnClosed, which disposes the form and clears the single-instance
            // field.
            this.Close();
        }

        #region InitializeComponent
        /// <summary>
        /// Designer setup. It makes the grid read-only with a group-by box and group totals, hides
        /// the toolbar print button, and disables the date pickers and the product box. txtSupplier
        /// starts on the Suppliers list with RaiseEvent false. The handlers wired here are Load,
        /// Show, both prints, the code box Enter key, supplier selection and text change, product
        /// selection, the two checkboxes, the grid double-click and the toolbar print, help and
        /// exit buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSaleBySupplierForm));
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.toolbarUserControl1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSupplier = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.nebReminderAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderStateWithCheque = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nebSupplierCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebReminderSupplierAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label32 = new System.Windows.Forms.Label();
            this.lblSupplierState = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnPrint = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.chkGood = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.btnPrint8cm = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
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
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 0);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(846, 196);
            this.extendedGridEXView1.TabIndex = 7;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShow.Image = ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShow.Location = new System.Drawing.Point(283, 181);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(98, 30);
            this.btnShow.TabIndex = 1;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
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
            this.toolbarUserControl1.NewButtonEnabled = true;
            this.toolbarUserControl1.NewButtonVisible = false;
            this.toolbarUserControl1.PrintButtonVisible = false;
            this.toolbarUserControl1.PrintToolTipText = "چاپ مجدد فاکتور";
            this.toolbarUserControl1.RaiseLoadEvent = true;
            this.toolbarUserControl1.RefreshButtonEnabled = true;
            this.toolbarUserControl1.RefreshButtonVisible = false;
            this.toolbarUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarUserControl1.SaveAndPrintButtonEnabled = false;
            this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
            this.toolbarUserControl1.SaveButtonEnabled = true;
            this.toolbarUserControl1.SaveButtonVisible = false;
            this.toolbarUserControl1.SearchButtonVisible = false;
            this.toolbarUserControl1.SettingsButtonVisible = false;
            this.toolbarUserControl1.ShortCutButtonVisible = true;
            this.toolbarUserControl1.ShowPanelButtonVisible = false;
            this.toolbarUserControl1.Size = new System.Drawing.Size(846, 37);
            this.toolbarUserControl1.TabIndex = 281;
            this.toolbarUserControl1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbarUserControl1_PrintButtonClick);
            this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            this.toolbarUserControl1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbarUserControl1_HelpButtonClick);
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(846, 196);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن سفارشات خرید را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.extendedGridEXView1);
            this.panel2.Controls.Add(this.lblNotPermissionForUsers);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 257);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(846, 196);
            this.panel2.TabIndex = 280;
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Count = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.goodTextBoxUserControl1.Enabled = false;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(311, 112);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(523, 71);
            this.goodTextBoxUserControl1.TabIndex = 279;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrint8cm);
            this.panel1.Controls.Add(this.txtSupplier);
            this.panel1.Controls.Add(this.nebReminderAccountWithCheque);
            this.panel1.Controls.Add(this.lblReminderStateWithCheque);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.nebSupplierCode);
            this.panel1.Controls.Add(this.nebReminderSupplierAccount);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.lblSupplierState);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.goodTextBoxUserControl1);
            this.panel1.Controls.Add(this.chkGood);
            this.panel1.Controls.Add(this.chkDate);
            this.panel1.Controls.Add(this.pccTo);
            this.panel1.Controls.Add(this.pccFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(846, 217);
            this.panel1.TabIndex = 279;
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplier.BackColor = System.Drawing.Color.Transparent;
            this.txtSupplier.CheckActivity = false;
            this.txtSupplier.FindMoreThanOne = false;
            this.txtSupplier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSupplier.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
            this.txtSupplier.Location = new System.Drawing.Point(577, 14);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.RaiseEvent = false;
            this.txtSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSupplier.SearchAnotherSupplier = false;
            this.txtSupplier.SearchPersonel = false;
            this.txtSupplier.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSupplier.Size = new System.Drawing.Size(143, 26);
            this.txtSupplier.TabIndex = 289;
            this.txtSupplier.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this.txtCustomers_SelectedIDChanged);
            this.txtSupplier.TextChange += new ValvoTo.UserControls.Global.ItemTextChangeEventHandler(this.txtCustomers_TextChanged);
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
            this.nebReminderAccountWithCheque.Location = new System.Drawing.Point(371, 42);
            this.nebReminderAccountWithCheque.MaxLength = 30;
            this.nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
            this.nebReminderAccountWithCheque.Property = null;
            this.nebReminderAccountWithCheque.RaiseEvent = true;
            this.nebReminderAccountWithCheque.ReadOnly = true;
            this.nebReminderAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderAccountWithCheque.Size = new System.Drawing.Size(122, 21);
            this.nebReminderAccountWithCheque.TabIndex = 282;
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
            this.lblReminderStateWithCheque.Location = new System.Drawing.Point(310, 46);
            this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
            this.lblReminderStateWithCheque.Size = new System.Drawing.Size(55, 15);
            this.lblReminderStateWithCheque.TabIndex = 288;
            this.lblReminderStateWithCheque.Text = "---";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(497, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 287;
            this.label4.Text = "مانده + چک:";
            // 
            // nebSupplierCode
            // 
            this.nebSupplierCode.AllowDot = false;
            this.nebSupplierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebSupplierCode.IsForce = false;
            this.nebSupplierCode.IsNumber = true;
            this.nebSupplierCode.IsPhone = false;
            this.nebSupplierCode.Location = new System.Drawing.Point(719, 14);
            this.nebSupplierCode.MaxLength = 28;
            this.nebSupplierCode.Name = "nebSupplierCode";
            this.nebSupplierCode.Property = null;
            this.nebSupplierCode.RaiseEvent = true;
            this.nebSupplierCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSupplierCode.Size = new System.Drawing.Size(56, 21);
            this.nebSupplierCode.TabIndex = 286;
            this.nebSupplierCode.Text = "0";
            this.nebSupplierCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSupplierCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebSupplierCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebCustomerCode_KeyPress);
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
            this.nebReminderSupplierAccount.Location = new System.Drawing.Point(371, 14);
            this.nebReminderSupplierAccount.MaxLength = 30;
            this.nebReminderSupplierAccount.Name = "nebReminderSupplierAccount";
            this.nebReminderSupplierAccount.Property = null;
            this.nebReminderSupplierAccount.RaiseEvent = true;
            this.nebReminderSupplierAccount.ReadOnly = true;
            this.nebReminderSupplierAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderSupplierAccount.Size = new System.Drawing.Size(122, 22);
            this.nebReminderSupplierAccount.TabIndex = 280;
            this.nebReminderSupplierAccount.Text = "0";
            this.nebReminderSupplierAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderSupplierAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(497, 19);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(68, 13);
            this.label32.TabIndex = 284;
            this.label32.Text = "مانده حساب:";
            // 
            // lblSupplierState
            // 
            this.lblSupplierState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplierState.BackColor = System.Drawing.Color.Transparent;
            this.lblSupplierState.ForeColor = System.Drawing.Color.Navy;
            this.lblSupplierState.Location = new System.Drawing.Point(311, 19);
            this.lblSupplierState.Name = "lblSupplierState";
            this.lblSupplierState.Size = new System.Drawing.Size(54, 13);
            this.lblSupplierState.TabIndex = 285;
            this.lblSupplierState.Text = "---";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(779, 14);
            this.label15.MinimumSize = new System.Drawing.Size(0, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(62, 20);
            this.label15.TabIndex = 283;
            this.label15.Text = "تامین کننده:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Image = ValvoTo.Properties.Resources.Print;
            this.btnPrint.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnPrint.ImageSize = new System.Drawing.Size(22, 22);
            this.btnPrint.Location = new System.Drawing.Point(179, 181);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(98, 30);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // chkGood
            // 
            this.chkGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGood.AutoSize = true;
            this.chkGood.Location = new System.Drawing.Point(180, 132);
            this.chkGood.Name = "chkGood";
            this.chkGood.Property = null;
            this.chkGood.Size = new System.Drawing.Size(124, 17);
            this.chkGood.TabIndex = 9;
            this.chkGood.Text = "کالا در نظر گرفته شود";
            this.chkGood.UseVisualStyleBackColor = true;
            this.chkGood.CheckedChanged += new System.EventHandler(this.chkGood_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(174, 81);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 2;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 11, 46, 34, 0);
            this.pccTo.Enabled = false;
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(310, 78);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 1;
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 11, 46, 34, 0);
            this.pccFrom.Enabled = false;
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(577, 78);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(198, 20);
            this.pccFrom.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(497, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "تا تاریخ:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(779, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "از تاریخ:";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Silver;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 254);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(846, 3);
            this.splitter1.TabIndex = 282;
            this.splitter1.TabStop = false;
            // 
            // btnPrint8cm
            // 
            this.btnPrint8cm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint8cm.Image = ValvoTo.Properties.Resources.Print;
            this.btnPrint8cm.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnPrint8cm.ImageSize = new System.Drawing.Size(22, 22);
            this.btnPrint8cm.Location = new System.Drawing.Point(12, 181);
            this.btnPrint8cm.Name = "btnPrint8cm";
            this.btnPrint8cm.Size = new System.Drawing.Size(161, 30);
            this.btnPrint8cm.TabIndex = 290;
            this.btnPrint8cm.Text = "چاپ نام و موجودی در 8cm";
            this.btnPrint8cm.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPrint8cm.Click += new System.EventHandler(this.btnPrint8cm_Click);
            // 
            // ReportSaleBySupplierForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 453);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbarUserControl1);
            this.KeyPreview = true;
            this.Name = "ReportSaleBySupplierForm";
            this.Text = "گزارش فروش بر اساس تامین کننده";
            this.Load += new System.EventHandler(this.ShowSaleOrdersForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
