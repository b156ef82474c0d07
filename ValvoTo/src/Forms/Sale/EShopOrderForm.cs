/*
 * Lists the shop's orders for a chosen date range and shows the items of any order on request.
 * Load sets both date pickers to today and subscribes to the orders grid's link clicks. The Show
 * button reads orders and customers for the whole-day window, joins them by CustomerId into a
 * text-only DataTable, and binds it to exgOrders. Clicking an order's Details link reads that
 * row's id, fetches its items and advertises, joins them by AdvertiseId, and binds the result to
 * exgItems. The kiosk flag is fixed at construction and is read by both handlers, and a static
 * field holds the one instance opened through Constructor.
 */
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;
using EShopApp.Services;
using Janus.Windows.GridEX;
using ExtendedGridEX;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// Both grids sit in one split container, with orders in Panel1 and items in Panel2. The orders
    /// grid is the source of every items query, so the items grid is only ever filled after Show
    /// has run.
    /// </summary>
    public class EShopOrderForm : ValvoTo.Forms.Global.ForInheritForm
    {
        /// <summary>
        /// Chooses the order source. It is passed to Orders, OrderItems and Advertises, but not to
        /// Customer.
        /// </summary>
        private bool _forKiosk = false;
        /// <summary>
        /// Set only by Constructor and cleared only in OnClosed, so it is non-null from the first
        /// Constructor call until that form closes.
        /// </summary>
        private static EShopOrderForm _EShopOrderFormInstance;
        /// <summary>
        /// InitializeComponent runs before the flag is stored, but no handler reads the flag until
        /// Load or a button click, so the order is harmless. Only this constructor assigns the
        /// flag.
        /// </summary>
        public EShopOrderForm(bool forKiosk)
        {
            InitializeComponent();
            this._forKiosk = forKiosk;
        }
        /// <summary>
        /// Single-instance accessor. The form is created only when no instance exists. Otherwise
        /// the open one is activated and returned, and the forKiosk argument is ignored, so that
        /// form keeps the flag it was built with.
        /// </summary>
        public static EShopOrderForm Constructor(bool forKiosk)
        {
            if (_EShopOrderFormInstance == null)
            {
                _EShopOrderFormInstance = new EShopOrderForm(forKiosk);
            }
            else
            {
                _EShopOrderFormInstance.Activate();
            }
            return _EShopOrderFormInstance;
        }
        /// <summary>
        /// Wired to the form's Load event in InitializeComponent. It replaces the fixed design-time
        /// dates on both pickers.
        /// </summary>
        private void ShowSaleOrdersForm_Load(object sender, EventArgs e)
        {
            // Both pickers start on today, so the first Show covers a single day.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            // Subscribed once per form in Load. The Details column becomes a link column in
            // btnShow_Click, and its clicks arrive here.
            this.exgOrders.MainGridEX.LinkClicked += exgOrdersMainGridEX_LinkClickedAsync;
        }
        /// <summary>
        /// Wired to btnSearch2's Click event. Each run builds a new table and replaces the grid's
        /// data source, so earlier results are not merged with new ones.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // The window spans whole days: from midnight of the From date to 23:59:59 of the To
            // date. For example, From 2024-03-01 and To 2024-03-02 gives "2024-03-01 00:00:00" to
            // "2024-03-02 23:59:59".
            var orders = new Orders(_forKiosk).GetOrdersByDate(pccFrom.CurrentDate.ToString("yyyy-MM-dd 00:00:00"), pccTo.CurrentDate.ToString("yyyy-MM-dd 23:59:59"));
            // Customers are fetched for the same window as the orders and matched to them by
            // CustomerId below.
            var customer = new Customer().GetCustomerOfOrders(pccFrom.CurrentDate.ToString("yyyy-MM-dd 00:00:00"), pccTo.CurrentDate.ToString("yyyy-MM-dd 23:59:59"));
            // If either query returns null, the method exits early, and the grid keeps whatever it
            // showed before.
            if (orders == null || customer == null) return;

            // Built fresh on every click, so the column setup below always works on exactly these
            // eleven columns.
            DataTable _dt = new DataTable();

            // Columns are added without a type, so they default to string, and every value below
            // is stored as text.
            _dt.Columns.Add("OrderId");
            _dt.Columns.Add("CustomerId");
            _dt.Columns.Add("OrderDate");
            _dt.Columns.Add("TotalAmount");
            _dt.Columns.Add("FullName");
            _dt.Columns.Add("Email");
            _dt.Columns.Add("Phone");
            _dt.Columns.Add("State");
            _dt.Columns.Add("City");
            _dt.Columns.Add("Address");
            _dt.Columns.Add("Details");
            // Rows follow the order in which the order list is returned. An empty list still
            // yields a table with all columns and no rows, and the column setup below still runs
            // on it.
            foreach (var o in orders)
            {
                // Every order's CustomerId must appear in the customer list. First throws when it
                // does not, and nothing in this method catches that.
                var cus = customer.First(cr => cr.CustomerId == o.CustomerId);
                // NewRow gives a row with this table's schema, but the row is not part of the
                // table until Rows.Add.
                DataRow dr = _dt.NewRow();
                // The names are joined with one space, so "A" and "B" give "A B". A null part
                // counts as empty in C# concatenation and leaves a stray leading or trailing
                // space.
                dr["FullName"] = cus.Fname + " " + cus.Lname;
                dr["Email"] = cus.Email;
                dr["Phone"] = cus.Phone;
                dr["State"] = cus.State;
                dr["City"] = cus.City;
                dr["Address"] = cus.Address;
                dr["OrderId"] = o.OrderId;
                dr["CustomerId"] = o.CustomerId;
                dr["OrderDate"] = o.OrderDate;
                dr["TotalAmount"] = o.TotalAmount;
                // This text is what the link cell displays. Clicking it opens the order's items.
                dr["Details"] = "جزئیات";
                _dt.Rows.Add(dr);

            }
            // Column captions and visibility are set after binding because they act on the
            // RootTable that the binding produces. The null check skips the setup if no RootTable
            // was made.
            this.exgOrders.SetDataSource(_dt, true);
            if (this.exgOrders.MainGridEX.RootTable != null)
            {
                // All columns are hidden first, so only those re-shown below are visible.
                // CustomerId and TotalAmount stay hidden. Position grows by one for each shown
                // column, which fixes their left-to-right order.
                foreach (GridEXColumn col in this.exgOrders.MainGridEX.RootTable.Columns)
                {
                    col.Visible = false;
                }
                // With all nine shown columns present, OrderId gets position 0, OrderDate 1,
                // FullName 2, Phone 3, Email 4, State 5, City 6, Address 7 and Details 8. If a
                // column is missing, its block is skipped without advancing position, so every
                // later column moves one place left.
                int position = 0;
                if (this.exgOrders.MainGridEX.RootTable.Columns["OrderId"] != null)
                {
                    this.exgOrders.MainGridEX.RootTable.Columns["OrderId"].Caption = "شماره سفارش";
                    this.exgOrders.MainGridEX.RootTable.Columns["OrderId"].Visible = true;
                    this.exgOrders.MainGridEX.RootTable.Columns["OrderId"].Position = position;
                    position++;
                }
                if (this.exgOrders.MainGridEX.RootTable.Columns["OrderDate"] != null)
                {
                    this.exgOrders.MainGridEX.RootTable.Columns["OrderDate"].Caption = "تاریخ";
                    this.exgOrders.MainGridEX.RootTable.Columns["OrderDate"].Visible = true;
                    this.exgOrders.MainGridEX.RootTable.Columns["OrderDate"].Position = position;
                    position++;
                }
                if (this.exgOrders.MainGridEX.RootTable.Columns["FullName"] != null)
                {
                    this.exgOrders.MainGridEX.RootTable.Columns["FullName"].Caption = "نام مشتری";
                    this.exgOrders.MainGridEX.RootTable.Columns["FullName"].Visible = true;
                    this.exgOrders.MainGridEX.RootTable.Columns["FullName"].Position = position;
                    position++;
                }
                if (this.exgOrders.MainGridEX.RootTable.Columns["Phone"] != null)
                {
                    this.exgOrders.MainGridEX.RootTable.Columns["Phone"].Caption = "تلفن";
                    this.exgOrders.MainGridEX.RootTable.Columns["Phone"].Visible = true;
                    this.exgOrders.MainGridEX.RootTable.Columns["Phone"].Position = position;
                    position++;
                }
                if (this.exgOrders.MainGridEX.RootTable.Columns["Email"] != null)
                {
                    this.exgOrders.MainGridEX.RootTable.Columns["Email"].Caption = "ایمیل";
                    this.exgOrders.MainGridEX.RootTable.Columns["Email"].Visible = true;
                    this.exgOrders.MainGridEX.RootTable.Columns["Email"].Position = position;
                    position++;
                }
                if (this.exgOrders.MainGridEX.RootTable.Columns["State"] != null)
                {
                    this.exgOrders.MainGridEX.RootTable.Columns["State"].Caption = "استان";
                    this.exgOrders.MainGridEX.RootTable.Columns["State"].Visible = true;
                    this.exgOrders.MainGridEX.RootTable.Columns["State"].Position = position;
                    position++;
                }
                if (this.exgOrders.MainGridEX.RootTable.Columns["City"] != null)
                {
                    this.exgOrders.MainGridEX.RootTable.Columns["City"].Caption = "شهر";
                    this.exgOrders.MainGridEX.RootTable.Columns["City"].Visible = true;
                    this.exgOrders.MainGridEX.RootTable.Columns["City"].Position = position;
                    position++;
                }
                if (this.exgOrders.MainGridEX.RootTable.Columns["Address"] != null)
                {
                    this.exgOrders.MainGridEX.RootTable.Columns["Address"].Caption = "آدرس";
                    this.exgOrders.MainGridEX.RootTable.Columns["Address"].Visible = true;
                    this.exgOrders.MainGridEX.RootTable.Columns["Address"].Position = position;
                    position++;
                }
                if (this.exgOrders.MainGridEX.RootTable.Columns["Details"] != null)
                {
                    this.exgOrders.MainGridEX.RootTable.Columns["Details"].Caption = "جزئیات";
                    this.exgOrders.MainGridEX.RootTable.Columns["Details"].Visible = true;
                    this.exgOrders.MainGridEX.RootTable.Columns["Details"].Position = position;
                    // Making the column a link is what causes the grid to raise LinkClicked for
                    // this cell.
                    this.exgOrders.MainGridEX.RootTable.Columns["Details"].ColumnType = ColumnType.Link;
                    position++;
                }
                // Fits the visible columns to the grid's width so they resize with it.
                this.exgOrders.MainGridEX.ColumnAutoResize = true;
            }


        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Handler for the Details link. It is async void, so the catch below is the only place its
        /// exceptions end. Any failure, including a failed lookup, empties the items grid and is shown to the user.
        /// </summary>
        private async void exgOrdersMainGridEX_LinkClickedAsync(object sender, ColumnActionEventArgs e)
        {
            // The try covers both queries, the join and the grid setup, so any of them failing
            // ends in the catch below.
            try
            {
                long orderId;
                // If parsing fails, orderId stays 0 and is still passed to the queries.
                long.TryParse(this.exgOrders.CurrentRow.Cells["OrderID"].Value.ToString(), out orderId);
                // This call is not awaited and its result is iterated directly, so it runs on the
                // UI thread before the advertise query starts.
                var orderItems = new OrderItems(_forKiosk).GetItems(orderId);
                // The await resumes on the UI thread in Windows Forms, so the items grid can be
                // set directly afterwards.
                var advertises = await new Advertises(_forKiosk).GetAdvertiseOfOrderAsync(orderId);
                // A null from either query leaves the previous items showing.
                if (orderItems == null || advertises == null) return;

                // A new table per click, so the previous order's items are replaced rather than
                // appended to.
                DataTable _dt = new DataTable();

                _dt.Columns.Add("OrderItemId");
                _dt.Columns.Add("OrderId");
                _dt.Columns.Add("AdvertiseId");
                _dt.Columns.Add("Quantity");
                _dt.Columns.Add("AdvertiseTitle");
                _dt.Columns.Add("GroupId");
                _dt.Columns.Add("UnitPrice1");
                _dt.Columns.Add("UnitPrice2");
                _dt.Columns.Add("Code");
                // If two advertises share an AdvertiseId, First takes the one that comes earliest
                // in the returned list.
                foreach (var ot in orderItems)
                {
                    DataRow dr = _dt.NewRow();
                    dr["OrderItemId"] = ot.OrderItemId;
                    dr["OrderId"] = ot.OrderId;
                    dr["AdvertiseId"] = ot.AdvertiseId;
                    dr["Quantity"] = ot.Quantity;
                    // Each item's AdvertiseId must exist in the fetched advertises. First throws
                    // otherwise, and the catch below reports it.
                    var ads = advertises.First(ar => ar.AdvertiseId == ot.AdvertiseId);
                    dr["AdvertiseTitle"] = ads.AdvertiseTitle;
                    dr["GroupId"] = ads.GroupId;
                    dr["UnitPrice1"] = ads.UnitPrice1;
                    dr["Code"] = ads.Code;
                    _dt.Rows.Add(dr);

                }
                // Rebinding here replaces whatever order's items were shown before.
                this.exgItems.SetDataSource(_dt, true);
                if (this.exgItems.MainGridEX.RootTable != null)
                {
                    // Only title, code and quantity are shown, in that order. Ids, group and price
                    // columns stay hidden.
                    foreach (GridEXColumn col in this.exgItems.MainGridEX.RootTable.Columns)
                    {
                        col.Visible = false;
                    }
                    // AdvertiseTitle gets position 0, Code 1 and Quantity 2. A missing column
                    // shifts the later ones left, as in the orders grid.
                    int position = 0;
                    if (this.exgItems.MainGridEX.RootTable.Columns["AdvertiseTitle"] != null)
                    {
                        this.exgItems.MainGridEX.RootTable.Columns["AdvertiseTitle"].Caption = "عنوان کالا";
                        this.exgItems.MainGridEX.RootTable.Columns["AdvertiseTitle"].Visible = true;
                        this.exgItems.MainGridEX.RootTable.Columns["AdvertiseTitle"].Position = position;
                        position++;
                    }
                    if (this.exgItems.MainGridEX.RootTable.Columns["Code"] != null)
                    {
                        this.exgItems.MainGridEX.RootTable.Columns["Code"].Caption = "کد";
                        this.exgItems.MainGridEX.RootTable.Columns["Code"].Visible = true;
                        this.exgItems.MainGridEX.RootTable.Columns["Code"].Position = position;
                        position++;
                    }
                    if (this.exgItems.MainGridEX.RootTable.Columns["Quantity"] != null)
                    {
                        this.exgItems.MainGridEX.RootTable.Columns["Quantity"].Caption = "تعداد";
                        this.exgItems.MainGridEX.RootTable.Columns["Quantity"].Visible = true;
                        this.exgItems.MainGridEX.RootTable.Columns["Quantity"].Position = position;
                        position++;
                    }
                }
            }
            catch (Exception ex)
            {
                // A table with no columns clears the grid, so items from an earlier order are not
                // left beside an error about a different one.
                this.exgItems.SetDataSource(new DataTable(), true);
                // Only the exception's message is shown, under an error caption and icon.
                MyMessageBoxNamespace.MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }

        }
        protected override void OnClosed(EventArgs e)
        {
            // The static field is cleared after closing so the next Constructor call builds a new
            // form with the kiosk flag passed then.
            if (_EShopOrderFormInstance != null) _EShopOrderFormInstance.Dispose(true);
            _EShopOrderFormInstance = null;
            // The field is already null when the base raises Closed, so Closed handlers see no
            // stored instance.
            base.OnClosed(e);
        }

        /// <summary>
        /// Released in Dispose. InitializeComponent never assigns it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// When disposing is true, the component container is released first, and the base then
        /// disposes the form and its controls.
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
        /// Builds the layout from top to bottom: the toolbar, the filter panel with the pickers and
        /// both buttons, a three-pixel splitter, and a panel holding the split container with the
        /// two grids. The form adds its Fill panel first and the toolbar last, because docking is
        /// applied from the last-added control backwards. The Top controls are therefore stacked
        /// before panel2 fills the remaining space. FixedPanel is Panel1, so the orders grid keeps
        /// its width when the form resizes, and only the items grid stretches.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EShopOrderForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pccFrom = new PersianCalendarCombo();
            this.pccTo = new PersianCalendarCombo();
            this.exgOrders = new ExtendedGridEXView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSearch2 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnDelete = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.exgItems = new ExtendedGridEXView();
            this.toolbarUserControl1 = new ToolbarUserControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(867, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "از تاریخ:";
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(600, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "تا تاریخ:";
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pccFrom.CurrentDate = new DateTime(2012, 12, 20, 12, 15, 31, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(680, 22);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 0;
            // 
            // pccTo
            // 
            this.pccTo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pccTo.CurrentDate = new DateTime(2012, 12, 20, 12, 15, 31, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(413, 22);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 1;
            // 
            // exgOrders
            // 
            this.exgOrders.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.exgOrders.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.exgOrders.BackColor = System.Drawing.SystemColors.Window;
            this.exgOrders.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgOrders.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgOrders.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgOrders.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgOrders.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgOrders.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgOrders.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgOrders.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgOrders.ConvertDateTimeInShow = true;
            this.exgOrders.Dock = DockStyle.Fill;
            this.exgOrders.FilterEditorVisible = false;
            this.exgOrders.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.exgOrders.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exgOrders.GroupByBoxVisible = true;
            this.exgOrders.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
            this.exgOrders.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.exgOrders.Location = new System.Drawing.Point(0, 0);
            this.exgOrders.Name = "exgOrders";
            this.exgOrders.PageFooterCenterText = "";
            this.exgOrders.PageHeaderCenterText = "";
            this.exgOrders.PageHeaderLeftText = "";
            this.exgOrders.PageHeaderRightText = "";
            this.exgOrders.PrintCount = ((short)(1));
            this.exgOrders.PrinterSetting = ((PrinterSettings)(resources.GetObject("exgOrders.PrinterSetting")));
            this.exgOrders.PrintPageNumber = true;
            this.exgOrders.SetLayoutAuto = true;
            this.exgOrders.ShowBuiltInRowNumberChildColumn = true;
            this.exgOrders.ShowBuiltInRowNumberColumn = true;
            this.exgOrders.ShowCommandBar = true;
            this.exgOrders.ShowTimeInDateTimeColumns = false;
            this.exgOrders.Size = new System.Drawing.Size(611, 392);
            this.exgOrders.TabIndex = 7;
            this.exgOrders.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSearch2);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.pccTo);
            this.panel1.Controls.Add(this.pccFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(934, 62);
            this.panel1.TabIndex = 0;
            // 
            // btnSearch2
            // 
            this.btnSearch2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSearch2.Image = ValvoTo.Properties.Resources.Eye;
            this.btnSearch2.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnSearch2.ImageSize = new System.Drawing.Size(22, 12);
            this.btnSearch2.Location = new System.Drawing.Point(12, 19);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new System.Drawing.Size(112, 30);
            this.btnSearch2.TabIndex = 0;
            this.btnSearch2.Text = "نمایش";
            this.btnSearch2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSearch2.Click += new EventHandler(this.btnShow_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnDelete.Image = ValvoTo.Properties.Resources.Delete;
            this.btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnDelete.ImageSize = new System.Drawing.Size(24, 24);
            this.btnDelete.Location = new System.Drawing.Point(130, 19);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(112, 30);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "حذف سفارش";
            this.btnDelete.Visible = false;
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 115);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(934, 392);
            this.panel2.TabIndex = 10;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Yellow;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.exgOrders);
            this.splitContainer1.Panel1.RightToLeft = RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Yellow;
            this.splitContainer1.Panel2.Controls.Add(this.exgItems);
            this.splitContainer1.Panel2.RightToLeft = RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(934, 392);
            this.splitContainer1.SplitterDistance = 611;
            this.splitContainer1.TabIndex = 8;
            // 
            // exgItems
            // 
            this.exgItems.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.exgItems.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.exgItems.BackColor = System.Drawing.SystemColors.Window;
            this.exgItems.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgItems.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgItems.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgItems.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgItems.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgItems.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgItems.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.exgItems.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.exgItems.ConvertDateTimeInShow = true;
            this.exgItems.Dock = DockStyle.Fill;
            this.exgItems.FilterEditorVisible = false;
            this.exgItems.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.exgItems.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exgItems.GroupByBoxVisible = true;
            this.exgItems.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
            this.exgItems.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.exgItems.Location = new System.Drawing.Point(0, 0);
            this.exgItems.Name = "exgItems";
            this.exgItems.PageFooterCenterText = "";
            this.exgItems.PageHeaderCenterText = "";
            this.exgItems.PageHeaderLeftText = "";
            this.exgItems.PageHeaderRightText = "";
            this.exgItems.PrintCount = ((short)(1));
            this.exgItems.PrinterSetting = ((PrinterSettings)(resources.GetObject("exgItems.PrinterSetting")));
            this.exgItems.PrintPageNumber = true;
            this.exgItems.SetLayoutAuto = true;
            this.exgItems.ShowBuiltInRowNumberChildColumn = true;
            this.exgItems.ShowBuiltInRowNumberColumn = true;
            this.exgItems.ShowCommandBar = true;
            this.exgItems.ShowTimeInDateTimeColumns = false;
            this.exgItems.Size = new System.Drawing.Size(319, 392);
            this.exgItems.TabIndex = 8;
            this.exgItems.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // toolbarUserControl1
            // 
            this.toolbarUserControl1.AllowExit = false;
            this.toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbarUserControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbarUserControl1.BackgroundImage")));
            this.toolbarUserControl1.BackgroundImageLayout = ImageLayout.Stretch;
            this.toolbarUserControl1.CancelButtonEnabled = false;
            this.toolbarUserControl1.CancelButtonVisible = false;
            this.toolbarUserControl1.DeleteButtonEnabled = true;
            this.toolbarUserControl1.DeleteButtonVisible = false;
            this.toolbarUserControl1.Dock = DockStyle.Top;
            this.toolbarUserControl1.EditButtonEnabled = true;
            this.toolbarUserControl1.EditButtonVisible = false;
            this.toolbarUserControl1.ExitButtonVisible = true;
            this.toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbarUserControl1.FullScreenButtonVisible = true;
            this.toolbarUserControl1.HelpButtonVisible = false;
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
            this.toolbarUserControl1.RightToLeft = RightToLeft.Yes;
            this.toolbarUserControl1.SaveAndPrintButtonEnabled = false;
            this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
            this.toolbarUserControl1.SaveButtonEnabled = true;
            this.toolbarUserControl1.SaveButtonVisible = false;
            this.toolbarUserControl1.SearchButtonVisible = false;
            this.toolbarUserControl1.SettingsButtonVisible = false;
            this.toolbarUserControl1.ShortCutButtonVisible = true;
            this.toolbarUserControl1.ShowPanelButtonVisible = false;
            this.toolbarUserControl1.Size = new System.Drawing.Size(934, 50);
            this.toolbarUserControl1.TabIndex = 277;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Silver;
            this.splitter1.Dock = DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 112);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(934, 3);
            this.splitter1.TabIndex = 278;
            this.splitter1.TabStop = false;
            // 
            // EShopOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 507);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbarUserControl1);
            this.KeyPreview = true;
            this.Name = "EShopOrderForm";
            this.Text = "لیست سفارشات فروش";
            this.Load += new EventHandler(this.ShowSaleOrdersForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Its day sets the start of the query window at midnight. pccTo's day sets the end at
        /// 23:59:59.
        /// </summary>
        private PersianCalendarCombo pccFrom;
        private PersianCalendarCombo pccTo;
        /// <summary>
        /// The link handler reads this grid's CurrentRow to get the order id, so the selected row
        /// decides which items are loaded.
        /// </summary>
        private ExtendedGridEXView exgOrders;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Despite its name, this button runs btnShow_Click.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSearch2;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnDelete;
        private ToolbarUserControl toolbarUserControl1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Rebound on each Details click and emptied when that handler fails.
        /// </summary>
        private ExtendedGridEXView exgItems;
    }
}
