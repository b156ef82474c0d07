/*
 * A window that lists goods the stored procedure GetPointToOrder returns as having reached their
 * order point, and turns the checked rows into one new purchase document. The window is a single
 * instance: Constructor hands out the shared instance and OnClosed clears it. On load the
 * toolbar's refresh path fills the grid, adds a Select check-box column and, the first time, shows
 * only six known columns in a fixed order. btnRegOrder_Click reads the checked rows and prices
 * each from the last buy price and its LimitOrder quantity. It then writes a header through
 * BuyHeaderDocClass and one detail per row through BuyDetailDocClass, and can open the result in
 * BuyForm.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Forms.Global;
using ExtendedGridEX;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Buy;
using ValvoTo.Forms.Help;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Engin;
using Janus.Windows.GridEX;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace ValvoTo.Forms.Engin
{
    public class ReportGoodPointToOrderForm : ForInheritForm
    {
        #region VAR

        /// <summary>
        /// Holds the one open instance; it is null while no window exists, and OnClosed resets it
        /// so the next Constructor call builds a new form.
        /// </summary>
        static ReportGoodPointToOrderForm _reportGoodPointToOrderFormInstance;

        #endregion

        #region Constructor

        public ReportGoodPointToOrderForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the shared window instead of a new one each call; when it already exists it is
        /// only brought to the front, so callers must not assume a fresh, unloaded form.
        /// </summary>
        public static ReportGoodPointToOrderForm Constructor()
        {
            if (_reportGoodPointToOrderFormInstance == null)
                _reportGoodPointToOrderFormInstance = new ReportGoodPointToOrderForm();

            else
                _reportGoodPointToOrderFormInstance.Activate();

            return _reportGoodPointToOrderFormInstance;
        }

        #endregion

        #region ReportGoodsAskedFormEvents

        /// <summary>
        /// Hands loading to the toolbar; its RefreshButtonClick event is wired in
        /// InitializeComponent to toolbar1_RefreshButtonClick, which fills the grid.
        /// </summary>
        private void ReportGoodPointToOrderForm_Load(object sender, EventArgs e)
        {
            toolbar1.RaiseRefreshEvent();
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {

            try
            {
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again
                // afterwards, so no explicit Open is needed here.
                SqlConnection Connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand MyCommand = new SqlCommand();
                MyCommand.CommandTimeout = 200000000;
                SqlDataAdapter MyDataAdapter = new SqlDataAdapter(MyCommand);

                MyCommand.Connection = Connection;
                MyCommand.CommandType = System.Data.CommandType.StoredProcedure;
                // The procedure is called without parameters, so every refresh reloads the full
                // list.
                MyCommand.CommandText = "[dbo].[GetPointToOrder]";

                DataTable dtInfo = new DataTable();
                MyDataAdapter.Fill(dtInfo);

                // The table is passed by ref, so the helper may hand back a different DataTable;
                // the null check below covers that.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtInfo);

                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                if (dtInfo != null)
                {
                    // The Select column exists only on the client side and is set to false in
                    // every row, so each check box starts unchecked and btnRegOrder_Click always
                    // finds a value to parse.
                    dtInfo.Columns.Add("Select", typeof(bool));

                    for (int i = 0; i < dtInfo.Rows.Count; i++)
                    {
                        dtInfo.Rows[i]["Select"] = false;
                    }
                }

                extendedGridEXView1.SetDataSource(dtInfo, true);

                // Column setup runs only while the grid has no layout of its own, so a layout the
                // grid already holds is not overwritten on later refreshes.
                if (!extendedGridEXView1.LayoutIsSet
                    && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn gridExColumn in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        if (gridExColumn.Type == typeof(long) || gridExColumn.Type == typeof(int))
                        {
                            gridExColumn.FormatMode = FormatMode.UseIFormattable;
                            gridExColumn.TextAlignment = TextAlignment.Center;
                            // Integer columns get thousands separators, so 1234567 shows as
                            // 1,234,567; with the "#,#" pattern a value of 0 shows as an empty
                            // cell.
                            gridExColumn.FormatString = "{0:#,#}";
                        }

                        if (gridExColumn.Type == typeof(decimal) || gridExColumn.Key == "Count")
                            gridExColumn.TextAlignment = TextAlignment.Center;

                        // Every column starts hidden. Only the six columns handled below are shown
                        // again, while GoodID, GroupID, HasTax and HasToll stay hidden but are
                        // still read when an order is registered.
                        gridExColumn.Visible = false;
                    }

                    // Counts only the columns actually found, so if one is missing the next one
                    // moves up and no position is left empty.
                    int colPosition = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Select"] != null)
                    {
                        // Select is the only shown column left selectable, so users tick rows
                        // there while the data columns below are made non-selectable.
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Caption = "انتخاب";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Visible = true;
                        colPosition++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"].Caption = "گروه کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"].Selectable = false;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Selectable = false;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Count"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Caption = "موجودی";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Selectable = false;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["PointToOrder"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["PointToOrder"].Caption = "نقطه سفارش";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["PointToOrder"].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["PointToOrder"].Selectable = false;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["PointToOrder"].TextAlignment = TextAlignment.Center;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["PointToOrder"].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["LimitOrder"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LimitOrder"].Caption = "حدسفارش";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LimitOrder"].Position = colPosition;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LimitOrder"].Selectable = false;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LimitOrder"].TextAlignment = TextAlignment.Center;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LimitOrder"].Visible = true;
                        colPosition++;
                    }
                }

                // Sizing runs on every refresh, whether or not the column setup above ran, so
                // widths follow the newly loaded data and headers.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();

                toolbar1.Mode = ToolbarMode.None;
            }
            catch (Exception ex)
            {
                // Any failure in loading or layout is logged under this form and button name
                // instead of being thrown to the caller.
                LogExceptions.LogThis("ReportGoodPointToOrderForm", "RefreshButton", ex, true);
            }
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            GoodPointToOrderHelpForm goodPointToOrderHelpForm = new GoodPointToOrderHelpForm();
            goodPointToOrderHelpForm.Show();
        }

        /// <summary>
        /// Work happens in two passes. The first validates and prices every checked row into
        /// dtBuyDetail and writes nothing, so a row without a LimitOrder stops the action before
        /// any insert. The second writes the header, then the details, in that order, because each
        /// detail needs the header's InsertedRowID.
        /// </summary>
        private void btnRegOrder_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtBuyDetail = new DataTable();
                dtBuyDetail.Columns.Add("GoodID", typeof(Guid));
                dtBuyDetail.Columns.Add("GroupID", typeof(Guid));
                // LimitOrder is kept as text and parsed again as decimal when the details are
                // written.
                dtBuyDetail.Columns.Add("LimitOrder", typeof(string));
                dtBuyDetail.Columns.Add("LastPrice", typeof(Int64));
                dtBuyDetail.Columns.Add("TaxAndToll", typeof(Int64));
                dtBuyDetail.Columns.Add("GoodName", typeof(string));
                Int64 TotalPrice = 0;
                decimal TotalTaxAndToll = 0;

                // If no row is checked, dtBuyDetail stays empty and the method ends silently
                // without a message.
                foreach (var item in extendedGridEXView1.MainGridEX.GetDataRows())
                {
                    bool IsSelect = false;
                    if (item.Cells["Select"].Value != null)
                        bool.TryParse(item.Cells["Select"].Value.ToString(), out IsSelect);

                    if (IsSelect)
                    {
                        Guid GoodID = (Guid)item.Cells["GoodID"].Value;
                        DataRow drBuyDetail = dtBuyDetail.NewRow();
                        drBuyDetail["GoodID"] = GoodID;
                        drBuyDetail["GroupID"] = (Guid)item.Cells["GroupID"].Value;
                        drBuyDetail["LimitOrder"] = item.Cells["LimitOrder"].Value;
                        drBuyDetail["GoodName"] = item.Cells["GoodName"].Value;

                        Guid SupplierGuid = Guid.Empty;
                        Int64 LastBuyUnitPrice = 0;
                        Int64 LastUnitPrice = 0;
                        // Of the three values this call fills, only LastBuyUnitPrice is used here;
                        // it becomes the unit price of the order line.
                        CSClass.GetLastSupplierANDBuyUnitPrice(GoodID, false, true, ref SupplierGuid, ref LastBuyUnitPrice, ref LastUnitPrice);
                        drBuyDetail["LastPrice"] = LastBuyUnitPrice;

                        decimal LimitOrder;
                        // A value that fails to parse leaves LimitOrder at 0, which falls into the
                        // warning branch below.
                        decimal.TryParse(item.Cells["LimitOrder"].Value.ToString(), out LimitOrder);
                        if (LimitOrder > 0)
                        {
                            decimal Tax = GlobalSettingsClass.Tax;
                            decimal Toll = GlobalSettingsClass.Toll;
                            decimal UseTax = 0;
                            bool HasTax, HasToll;
                            bool.TryParse(item.Cells["HasTax"].Value.ToString(), out HasTax);
                            bool.TryParse(item.Cells["HasToll"].Value.ToString(), out HasToll);

                            // Tax and toll percentages from the global settings are added
                            // together, and each counts only when the good is flagged for it and
                            // the rate is not zero.
                            if (HasTax && Tax != 0)
                                UseTax += Tax;

                            if (HasToll && Toll != 0)
                                UseTax += Toll;

                            decimal NewTaxAndToll = 0;
                            if (UseTax > 0)
                            {
                                // Worked example: unit price 1000, LimitOrder 5, tax 9 and no toll
                                // give UseTax 9, so NewTaxAndToll = 1000 * 5 * 9 / 100 = 450,
                                // while TotalPrice grows by 5000.
                                NewTaxAndToll = ((decimal)LastBuyUnitPrice * LimitOrder * UseTax) / 100;
                            }

                            drBuyDetail["TaxAndToll"] = NewTaxAndToll;
                            TotalTaxAndToll += NewTaxAndToll;

                            TotalPrice += (Int64)((decimal)LastBuyUnitPrice * LimitOrder);

                            dtBuyDetail.Rows.Add(drBuyDetail);
                        }
                        else
                        {
                            // The first checked row with no positive LimitOrder shows a warning
                            // with its name and ends the whole action, so none of the checked rows
                            // is ordered.
                            MyMessageBoxNamespace.MyMessageBox.Show("کالای (" + item.Cells["GoodName"].Value + ") حد سفارش ندارد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                            return;
                        }
                    }
                }

                if (dtBuyDetail.Rows.Count > 0)
                {
                    Guid InsertedBuyDocRowID = Guid.Empty;
                    Int64 InsertedDocNum = 0;

                    // The header is written with the unknown supplier and marketer IDs, the
                    // current time and the totals gathered above; the tax total is cast to Int64,
                    // which drops any fraction.
                    MethodReturn InsertBuyDoc = BuyHeaderDocClass.Insert(0, BaseObjects.UnKnownSupplierID, BaseObjects.UnKnownMarketerID,
 TotalPrice, 0, (Int64)TotalTaxAndToll, 0, DateTime.Now, Guid.Empty, Guid.Empty, 0, 0, 0, 0, 0, "", Guid.Empty, true, ref InsertedBuyDocRowID,
 null, null, null, ref InsertedDocNum);

                    if (InsertBuyDoc.WorkProperly)
                    {
                        // The loop index i is passed as each detail's first argument, and
                        // InsertBuyDoc.InsertedRowID links every detail to the header just
                        // written.
                        for (int i = 0; i < dtBuyDetail.Rows.Count; i++)
                        {
                            decimal LimitOrder;
                            decimal.TryParse(dtBuyDetail.Rows[i]["LimitOrder"].ToString(), out LimitOrder);

                            Int64 finalPrice = 0;
                            Int64 Price;
                            Int64.TryParse(dtBuyDetail.Rows[i]["LastPrice"].ToString(), out Price);
                            Int32 TaxAndToll;
                            Int32.TryParse(dtBuyDetail.Rows[i]["TaxAndToll"].ToString(), out TaxAndToll);

                            // Continuing the example: 1000 * 5 + 450 gives a final price of 5450
                            // for that line.
                            finalPrice = (Int64)((decimal)Price * LimitOrder + (decimal)TaxAndToll);

                            MethodReturn InsertBuyDetail = BuyDetailDocClass.Insert(i, Guid.Empty, InsertBuyDoc.InsertedRowID,
                            (Guid)dtBuyDetail.Rows[i]["GroupID"], (Guid)dtBuyDetail.Rows[i]["GoodID"], Price, LimitOrder, 0, TaxAndToll,
                            finalPrice, BaseObjects.UnKnownSupplierID, true, false, Guid.Empty, dtBuyDetail.Rows[i]["GoodName"].ToString(),
                            0, 0, true, Guid.Empty);
                            // A failed detail shows its message and returns at once. The header
                            // and any details already written stay in place, and the check boxes
                            // are not cleared.
                            if (!InsertBuyDetail.WorkProperly)
                            {
                                MyMessageBoxNamespace.MyMessageBox.Show(InsertBuyDetail.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    else
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(InsertBuyDoc.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        return;
                    }

                    // Unchecks every row only after all inserts succeed, so pressing the button
                    // again does not register the same goods twice.
                    foreach (var item in extendedGridEXView1.MainGridEX.GetDataRows())
                    {
                        item.BeginEdit();
                        item.Cells["Select"].Value = false;
                        item.EndEdit();
                    }

                    if (MyMessageBoxNamespace.MyMessageBox.Show("سفارش خرید با موفقیت ثبت شد، آیا مایل به مشاهده سفارش هستید؟",
                    "ثبت سفارش", MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button1, MyMessageBoxNamespace.MyMessageBoxIcon.QuestionWithOutIcon) == DialogResult.Yes)
                    {
                        // Opens the new document by its row ID as a maximized modal window, and
                        // disposes it once it closes.
                        var showForm = new ValvoTo.Forms.Buy.BuyForm(InsertBuyDoc.InsertedRowID, true, false, false, true)
                        {
                            WindowState = FormWindowState.Maximized
                        };
                        showForm.ShowDialog();
                        showForm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the pricing lookup or the inserts are logged here rather than
                // thrown, so a failure part way through leaves whatever was already written.
                LogExceptions.LogThis("ReportGoodPointToOrderForm", "RegOrder", ex, true);
            }
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the toolbar has not yet allowed exit, it is asked to raise its exit event with the
        /// close reason; the close is cancelled unless AllowExit is true afterwards.
        /// </summary>
        private void ReportGoodPointToOrderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);

            e.Cancel = !toolbar1.AllowExit;
        }

        /// <summary>
        /// Disposes the shared instance and clears the static field before the base handling, so
        /// Constructor builds a new window next time.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_reportGoodPointToOrderFormInstance != null)
                _reportGoodPointToOrderFormInstance.Dispose(true);

            _reportGoodPointToOrderFormInstance = null;

            base.OnClosed(e);
        }

        /// <summary>
        /// Frees the designer's component container, if there is one, before the base form releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportGoodPointToOrderForm));
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.btnRegOrder = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(763, 37);
            this.toolbar1.TabIndex = 0;
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = false;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Auto;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 37);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = null;
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(763, 306);
            this.extendedGridEXView1.TabIndex = 1;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // btnRegOrder
            // 
            this.btnRegOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRegOrder.Image = global::ValvoTo.Properties.Resources.Save;
            this.btnRegOrder.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnRegOrder.ImageSize = new System.Drawing.Size(24, 24);
            this.btnRegOrder.Location = new System.Drawing.Point(287, 2);
            this.btnRegOrder.Name = "btnRegOrder";
            this.btnRegOrder.Size = new System.Drawing.Size(213, 37);
            this.btnRegOrder.TabIndex = 2;
            this.btnRegOrder.Text = "ثبت سفارش خرید";
            this.btnRegOrder.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRegOrder.Click += new System.EventHandler(this.btnRegOrder_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRegOrder);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 343);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(763, 47);
            this.panel1.TabIndex = 3;
            // 
            // ReportGoodPointToOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 390);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.toolbar1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "ReportGoodPointToOrderForm";
            this.Text = "کالاهای به نقطه سفارش رسیده";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportGoodPointToOrderForm_FormClosing);
            this.Load += new System.EventHandler(this.ReportGoodPointToOrderForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        ToolbarUserControl toolbar1;
        ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        MyJanusButtonUserControl btnRegOrder;

        #endregion
        /// <summary>
        /// Docked at the bottom, this panel holds btnRegOrder below the grid.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
    }
}
