/*
 * Lets the user pick a good, see its purchase entries and current average buy price, and overwrite
 * the unit price on every stored entry of that good in one step. Picking a good or pressing
 * Refresh runs AfterSelectGood, which shows the average and loads the entry rows into the grid
 * through a stored procedure. OK asks for confirmation, runs two UPDATE statements keyed by the
 * good's ID, then raises the toolbar refresh so the grid and average reload. The _selectedGood
 * field links these steps, and a static field keeps at most one open instance, cleared when the
 * form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.EnterGood;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.Buy
{
    public class EditBuyUnitPriceForm : ForInheritForm
    {
        /// <summary>
        /// Shared instance handed out by Constructor; OnClosed disposes it and sets it back to null
        /// so the next call builds a new form.
        /// </summary>
        static EditBuyUnitPriceForm _editBuyUnitPriceForminstance;
        /// <summary>
        /// Last non-null good from the picker; stays null until the first selection, and
        /// btnOk_Click and AfterSelectGood return early while it is null.
        /// </summary>
        private Good _selectedGood;

        #region Constructor
        public EditBuyUnitPriceForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Creates the form when none exists, otherwise brings the existing one to the front;
        /// either way the caller gets the same instance and this method does not call Show.
        /// </summary>
        public static EditBuyUnitPriceForm Constructor()
        {
            if (_editBuyUnitPriceForminstance == null)
            { _editBuyUnitPriceForminstance = new EditBuyUnitPriceForm(); }
            else
            { _editBuyUnitPriceForminstance.Activate(); }
            return _editBuyUnitPriceForminstance;
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Also raised by btnOk_Click after a successful update, so the grid and average reload
        /// from the database for the current good.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            AfterSelectGood();
            toolbar1.Mode = ToolbarMode.None;
        }
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            var form = new EditBuyPriceForm();
            form.Show();
        }
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Null selections are ignored, so the previously chosen good and its grid stay in place.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            if (good != null)
            {
                _selectedGood = good;
                AfterSelectGood();
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (_selectedGood == null)
                { return; }
                // No root table means nothing has been bound yet; this branch also covers a good
                // whose procedure returned zero rows.
                if (extendedGridEXView1.MainGridEX.RootTable == null || extendedGridEXView1.MainGridEX.RowCount == 0)
                {
                    MyMessageBox.Show("این کالا خریدی نداشته است", "ویرایش قیمت خرید", MyMessageBoxIcon.Warning);
                    return;
                }
                // The prompt shows the box's RealText while the command stores its Value; if
                // nothing was typed, Value is still the 0 set by AfterSelectGood, so 0 is written.
                if (MyMessageBox.Show("آیا از تغییر تمام قیمت های خرید به (" + nebEditUnitPrice.RealText + ") ریال اطمینان دارید؟", "ویرایش قیمت خرید", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var con = new SqlConnection(DataBaseClass.ConnectionString);
                    // Matches on GoodID only, so every entry row of the good is changed regardless
                    // of store or date.
                    var cmd = new SqlCommand("UPDATE tblStoreEnterGoodDetailDocs SET BuyUnitPrice = @BuyUnitPrice WHERE GoodID = @GoodID", con);
                    cmd.Parameters.AddWithValue("@BuyUnitPrice", nebEditUnitPrice.Value);
                    cmd.Parameters.AddWithValue("@GoodID", _selectedGood.GoodID);
                    // Both commands share one connection and run in order with no transaction, so
                    // if the second throws, the price change from the first remains and control
                    // goes to the catch.
                    var cmd1 = new SqlCommand("UPDATE tblGoods SET BuyAverage = 0 WHERE GoodID = @GoodID", con);
                    cmd1.Parameters.AddWithValue("@GoodID", _selectedGood.GoodID);
                    if (con.State != ConnectionState.Open)
                    { con.Open(); }
                    cmd.ExecuteNonQuery();
                    cmd1.ExecuteNonQuery();
                    if (con.State != ConnectionState.Closed)
                    { con.Close(); }
                    toolbar1.RaiseRefreshEvent();
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("EditBuyUnitPriceForm", "btnOk_Click", ex, true);
            }
        }
        /// <summary>
        /// The toolbar decides whether closing may proceed: the exit event is raised with the close
        /// reason, and the close is cancelled unless AllowExit is true afterwards. The designer
        /// sets AllowExit to false at start.
        /// </summary>
        private void EditBuyUnitPriceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!toolbar1.AllowExit)
            { toolbar1.RaiseExitEvent(e.CloseReason); }
            e.Cancel = !toolbar1.AllowExit;
        }
        #endregion
        #region Functions
        /// <summary>
        /// Clears the new-price box before the null check, so it is reset even when no good is
        /// selected.
        /// </summary>
        private void AfterSelectGood()
        {
            nebEditUnitPrice.Value = 0;
            if (_selectedGood == null)
            { return; }
            try
            {
                nebAvrage.Value = (decimal)EnterGoodClass.GetAvrageBuyPriceOfGood(_selectedGood.GoodID, false, DateTime.Now);
                var cnn = new SqlConnection(DataBaseClass.ConnectionString);
                // The adapter runs the EntersGood procedure with the good's ID; Fill opens the
                // closed connection itself and closes it when done.
                var adapter2 = new SqlDataAdapter(new SqlCommand { Connection = cnn, CommandType = CommandType.StoredProcedure, CommandText = "[dbo].[EntersGood]", Parameters = { new SqlParameter("GoodID", _selectedGood.GoodID) } });
                var dt2 = new DataTable();
                // Fill the table
                adapter2.Fill(dt2);
                // Converts decimal columns in place, through the ref argument, before the table is
                // bound to the grid.
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt2);
                extendedGridEXView1.SetDataSource(dt2, true);
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // Column setup runs only when the grid reports no saved layout and a root table
                // exists; otherwise the existing layout is kept as is.
                if (extendedGridEXView1.LayoutIsSet == false && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // Every column is hidden first, and integer columns get thousand separators
                    // and right alignment; only the six columns handled below are made visible
                    // again.
                    foreach (GridEXColumn item in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        if (item.Type == typeof(long) || item.Type == typeof(int))
                        {
                            item.FormatMode = FormatMode.UseControlRegionalOptions;
                            item.TextAlignment = TextAlignment.Far;
                            item.FormatString = @"{0:#,#}";
                        }
                        if (item.Key == "Count")
                        {
                            item.FormatMode = FormatMode.UseControlRegionalOptions;
                            item.TextAlignment = TextAlignment.Far;
                        }
                        item.Visible = false;
                    }
                    // pos advances only for columns that exist, so the visible ones stay
                    // contiguous in the order date, description, count, unit price, store, user;
                    // for example, with no Description column, Count takes position 1.
                    var pos = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"].Caption = "تاریخ ورود";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"].Visible = true;
                        pos += 1;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Description"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Caption = "شرح";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Visible = true;
                        pos += 1;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Count"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Caption = "تعداد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Visible = true;
                        pos += 1;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["BuyUnitPrice"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["BuyUnitPrice"].Caption = "قیمت واحد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["BuyUnitPrice"].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["BuyUnitPrice"].Visible = true;
                        pos += 1;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Caption = "انبار";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Visible = true;
                        pos += 1;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Visible = true;
                        pos += 1;
                    }
                    // Sizes columns to their data, then fixes EnterDate at width 120 after the
                    // auto-size so that width is not overwritten, and sorts by entry date.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"]);
                        extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"].Width = 120;
                    }
                    // Focus moves to the price box only when this setup block has run.
                    nebEditUnitPrice.Focus();
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("EditBuyUnitPriceForm", "AfterSelectGood", ex, true);
            }
        }
        #endregion
        #region Overrids
        /// <summary>
        /// Disposes the shared instance and clears the static field before the base close logic,
        /// which lets Constructor create a fresh form next time.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_editBuyUnitPriceForminstance != null)
            {
                _editBuyUnitPriceForminstance.Dispose(true);
            }
            _editBuyUnitPriceForminstance = null;
            base.OnClosed(e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code
        private IContainer components;
        private GoodTextBoxUserControl goodTextBoxUserControl1;
        private ExtendedGridEXView extendedGridEXView1;
        private Label label1;
        private Label label2;
        /// <summary>
        /// nebAvrage is read-only and shows the computed average, while nebEditUnitPrice holds the
        /// price that btnOk_Click writes.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebAvrage;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebEditUnitPrice;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;

        /// <summary>
        /// Builds the layout and wires the good picker's GoodSelected, the OK button, the toolbar's
        /// Refresh, Exit and Help events, and FormClosing to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EditBuyUnitPriceForm));
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.nebAvrage = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.nebEditUnitPrice = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.SuspendLayout();
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(44, 58);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(614, 69);
            this.goodTextBoxUserControl1.TabIndex = 0;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
    | System.Windows.Forms.AnchorStyles.Left)
    | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.Default;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.ShowAlways;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(12, 133);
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(642, 217);
            this.extendedGridEXView1.TabIndex = 2;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // nebAvrage
            // 
            this.nebAvrage.AllowDot = false;
            this.nebAvrage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nebAvrage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebAvrage.IsForce = false;
            this.nebAvrage.IsNumber = false;
            this.nebAvrage.IsPhone = false;
            this.nebAvrage.Location = new System.Drawing.Point(235, 362);
            this.nebAvrage.MaxLength = 30;
            this.nebAvrage.Name = "nebAvrage";
            this.nebAvrage.Property = null;
            this.nebAvrage.RaiseEvent = true;
            this.nebAvrage.ReadOnly = true;
            this.nebAvrage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAvrage.Size = new System.Drawing.Size(196, 27);
            this.nebAvrage.TabIndex = 3;
            this.nebAvrage.Text = "0";
            this.nebAvrage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAvrage.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(437, 369);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "میانگین:";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(235, 447);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(196, 30);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.TabletPC;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(437, 407);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "ویرایش قیمت خرید:";
            // 
            // nebEditUnitPrice
            // 
            this.nebEditUnitPrice.AllowDot = false;
            this.nebEditUnitPrice.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nebEditUnitPrice.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebEditUnitPrice.IsForce = false;
            this.nebEditUnitPrice.IsNumber = false;
            this.nebEditUnitPrice.IsPhone = false;
            this.nebEditUnitPrice.Location = new System.Drawing.Point(235, 400);
            this.nebEditUnitPrice.MaxLength = 30;
            this.nebEditUnitPrice.Name = "nebEditUnitPrice";
            this.nebEditUnitPrice.Property = null;
            this.nebEditUnitPrice.RaiseEvent = true;
            this.nebEditUnitPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebEditUnitPrice.Size = new System.Drawing.Size(196, 27);
            this.nebEditUnitPrice.TabIndex = 7;
            this.nebEditUnitPrice.Text = "0";
            this.nebEditUnitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebEditUnitPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(666, 37);
            this.toolbar1.TabIndex = 9;
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // EditBuyUnitPriceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 489);
            this.Controls.Add(this.toolbar1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nebEditUnitPrice);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nebAvrage);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.goodTextBoxUserControl1);
            this.KeyPreview = true;
            this.Name = "EditBuyUnitPriceForm";
            this.Text = "ویرایش قیمت خرید";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditBuyUnitPriceForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
