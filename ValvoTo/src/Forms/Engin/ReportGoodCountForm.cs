/*
 * Builds a stock-count report for goods and shows it in a grid. The refresh handler runs for the
 * toolbar refresh button, the Show button, and picking a good. It checks permission and reads a
 * good ID, a group filter fragment and a store ID from the controls. It then runs the
 * GoodCountReport stored procedure, writes its two output totals into read-only boxes and binds
 * the result table to the grid. The static instance field keeps one open form: Constructor fills
 * it and OnClosed clears it. _selectedGroups is shared by the constructor, the group dialog and
 * the refresh handler.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

#endregion

namespace ValvoTo.Forms.Engin
{
    public class ReportGoodCountForm : Global.ForInheritForm
    {
        /// <summary>
        /// Null while no form is open. Constructor sets it and OnClosed resets it, so its lifetime
        /// follows the open window.
        /// </summary>
        private static ReportGoodCountForm _reportGoodCountFormInstance;
        private System.ComponentModel.IContainer components;
        private ExtendedGridEXView extendedGridEXView1;
        private UserControls.Global.ToolbarUserControl toolbar1;
        private UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private UserControls.Engin.MyCheckedBoxUserControl chkIgnoreGroup;
        private System.Windows.Forms.Label lblGroupName;
        private Janus.Windows.EditControls.UIButton btnSelectGroup;
        private UserControls.Engin.MyCheckedBoxUserControl chkNegetiveCount;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.EditControls.UIButton btnShow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private UserControls.Engin.MyNumberEditBoxUserControl nebTotalCount2;
        private UserControls.Engin.MyNumberEditBoxUserControl nebTotalCount1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Janus.Windows.EditControls.UIGroupBox grpShow;
        private Janus.Windows.EditControls.UIGroupBox grpStore;
        private UserControls.Engin.MyCheckedBoxUserControl chkStore;
        private System.Windows.Forms.Label label4;
        private UserControls.Engin.MyComboBoxUserControl cmbStore;
        private Janus.Windows.EditControls.UIGroupBox grpGroup;
        /// <summary>
        /// Holds the groups used to build the filter. It is read only when chkIgnoreGroup is
        /// checked. Its first element decides whether any group filter is sent at all.
        /// </summary>
        private Classes.Goods.GroupCollection _selectedGroups = new Classes.Goods.GroupCollection();
        /// <summary>
        /// InitializeComponent must run first because it creates lblGroupName. The label and the
        /// collection both start from the base group, which the refresh handler treats as no group
        /// filter.
        /// </summary>
        public ReportGoodCountForm()
        {
            InitializeComponent();

            lblGroupName.Text = Classes.Global.BaseObjects.GoodsGroup.GroupName;
            _selectedGroups.Add(Classes.Global.BaseObjects.GoodsGroup); 
        }

        /// <summary>
        /// This keeps a single instance. A second call brings the open form to the front instead of
        /// creating another one.
        /// </summary>
        public static ReportGoodCountForm Constructor()
        {
            // Neither branch calls Show, so showing a newly built form is left to the caller.
            if (_reportGoodCountFormInstance == null)
                _reportGoodCountFormInstance = new ReportGoodCountForm();
            else
                _reportGoodCountFormInstance.Activate();
            return _reportGoodCountFormInstance;
        }

        /// <summary>
        /// Wired to Load in InitializeComponent. Binding with ValueMember set to StoreID is what
        /// lets the refresh handler test SelectedValue for a Guid.
        /// </summary>
        private void ReportGoodWorking_Load(object sender, EventArgs e)
        {
            cmbStore.DataSource = Classes.Store.StoreClass.GetAllStores(true, false);
            cmbStore.DisplayMember = Classes.Store.StoreClass.Fields.StoreName.ToString();
            cmbStore.ValueMember = Classes.Store.StoreClass.Fields.StoreID.ToString();
        }

        /// <summary>
        /// The parameters follow the check boxes. In single-good mode the good's ID goes with an
        /// empty group string. In group mode Guid.Empty goes with the group fragment. With no good
        /// chosen and group mode off, both are empty.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            try
            {
                // A user without select permission on this report gets no query and no progress
                // form.
                if (!Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GoodCountReport, UserAllowsEnum.AllowSelect,
                    "گزارش موجودی کالا", true))
                {
                    return;
                }
                
                Guid selectedGoodID;
                // SelectedGood stays null until a good is picked; it is then cleared again when
                // the picker raises a null selection.
                if (goodTextBoxUserControl1.SelectedGood == null) selectedGoodID = Guid.Empty;
                else selectedGoodID = goodTextBoxUserControl1.SelectedGood.GoodID;

                // When chkIgnoreGroup is checked the report runs by group, so any chosen good is
                // dropped and Guid.Empty is sent instead.
                if(chkIgnoreGroup.Checked)
                {
                    selectedGoodID = Guid.Empty;
                }

                // Stays Guid.Empty when chkStore is unchecked, and that value is passed as
                // StoreID.
                Guid storeID = Guid.Empty;
                if(chkStore.Checked)
                {
                    // SelectedValue is a Guid only when a store row is selected, since ValueMember
                    // is StoreID. Otherwise the user is warned and no query runs.
                    if(!(cmbStore.SelectedValue is Guid))
                    {
                        MyMessageBox.Show("لطفا انبار مورد نظر را انتخاب نمایید", "خطا", MyMessageBoxIcon.Warning);
                        // The toolbar mode is reset here and after a successful load, so the
                        // refresh action can be used again.
                        toolbar1.Mode = UserControls.Global.ToolbarMode.None;
                        return;
                    }
                    storeID = (Guid) cmbStore.SelectedValue;
                }

                // The progress form is shown only after permission and store checks pass.
                Classes.Global.ValvoToUtilityClass.ShowProgressBarForm("لطفا صبر کنید...");

                // Stays empty unless group mode is on and the selection is more than the lone base
                // group.
                string whereQuery = string.Empty;
                if (chkIgnoreGroup.Checked)
                {
                    // _selectedGroups is never empty here: the constructor seeds it with the base
                    // group and btnSelectGroup_Click only replaces it with a non-empty collection.
                    // A lone base group means no group filter, so whereQuery stays empty and the
                    // procedure gets an empty string.
                    if (_selectedGroups.Count > 1 || _selectedGroups[0] != Classes.Global.BaseObjects.GoodsGroup)
                    {
                        // whereQuery is passed by ref and starts empty, so the fragment is
                        // whatever GetGroupsWhere writes into it.
                        Classes.Global.ValvoToUtilityClass.GetGroupsWhere(_selectedGroups, "tblGoods.", ref whereQuery);
                        // Cutting the first three characters removes the leading " OR", so the
                        // fragment starts with the first group condition.
                        if (whereQuery.StartsWith(" OR "))
                        {
                            // Trace: a fragment " OR A OR B" becomes " A OR B". The leading space
                            // is kept and only the first OR is removed.
                            whereQuery = whereQuery.Substring(3, whereQuery.Length - 3);
                        }
                    }
                }

                // The connection is not opened here. SqlDataAdapter.Fill opens a closed connection
                // for the call and closes it afterwards.
                SqlConnection remoteCon = new SqlConnection(Classes.Global.DataBaseClass.ConnectionString);
                // CommandTimeout is counted in seconds, so a long-running report does not hit the
                // usual timeout. The check-box state is sent as a boolean.
                SqlCommand cmd = new SqlCommand
                {
                    CommandTimeout = 2000000000,
                    Connection = remoteCon,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GoodCountReport]",
                    Parameters = {new SqlParameter("SelectedGoodID", selectedGoodID),
                                    new SqlParameter("SelectedGroups", whereQuery),
                                    new SqlParameter("NegetiveCount", chkNegetiveCount.Checked),
                                    new SqlParameter("StoreID", storeID)}
                };

                // Both output parameters are added after the initializer. The procedure must
                // declare TotalCount1 and TotalCount2 as OUTPUT with compatible types.
                SqlParameter param = cmd.Parameters.Add("TotalCount1", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;

                SqlParameter param1 = cmd.Parameters.Add("TotalCount2", SqlDbType.Decimal);
                param1.Direction = ParameterDirection.Output;

                SqlDataAdapter adap = new SqlDataAdapter(cmd);

                // A new table is built on each refresh, so rows from the previous run never mix
                // with the new ones.
                DataTable dt = new DataTable();
                adap.Fill(dt);

                // Output parameters are read only after Fill has consumed the procedure's result
                // set. TotalCount1 fills the item-count box and TotalCount2 the total-quantity
                // box.
                if (param.Value != null)
                {
                    nebTotalCount1.Text = param.Value.ToString();
                }

                if (param1.Value != null)
                {
                    nebTotalCount2.Text = param1.Value.ToString();
                }

                // This runs before SetDataSource so that the grid builds its columns from the
                // converted types.
                Classes.Global.ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);

                // Printer and time-display settings are copied from the global settings on every
                // refresh, so changes apply without reopening the form.
                extendedGridEXView1.ShowTimeInDateTimeColumns = Classes.Global.GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = Classes.Global.GlobalSettingsClass.SelectedPrinter;
                extendedGridEXView1.SetDataSource(dt, true);
                
                // Captions, order and formats are applied only when no saved layout exists. A
                // saved layout keeps the user's own arrangement.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach(GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Only integer columns get the custom format and centring here. Double
                        // columns keep the grid's default format.
                        if(column.Type == typeof(long) || column.Type == typeof(int))
                        {
                            column.FormatMode = FormatMode.Custom;
                            column.TextAlignment = TextAlignment.Center;
                            // With "#,#" a zero value renders as empty text, and other values get
                            // thousands separators: 1234567 shows as 1,234,567.
                            column.FormatString = "{0:#,#}";
                        }

                        // GoodName keeps its default alignment; every other column is centred,
                        // including ones already centred above.
                        if (column.Key != "GoodName")
                        {
                            column.TextAlignment = TextAlignment.Center;
                        }

                        // GoodID stays in the table but is hidden, because the row double-click
                        // reads it to open the item.
                        if(column.Key == "GoodID")
                        {
                            column.Visible = false;
                        }
                    }

                    // Each column that is present takes the next slot, so absent columns leave no
                    // gap. With all eight present, GoodCode is 0 and LastMiddle is 7. Without
                    // LastSaleUnitPrice, MiddelBuy moves from 5 to 4.
                    int position = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = position;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = position;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Count"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Caption = "موجودی";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Position = position;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["LastBuyUnitPrice"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LastBuyUnitPrice"].Caption = "آخرین فی وارده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LastBuyUnitPrice"].Position = position;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["LastSaleUnitPrice"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LastSaleUnitPrice"].Caption = "آخرین فی صادره ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LastSaleUnitPrice"].Position = position;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["MiddelBuy"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["MiddelBuy"].Caption = "میانگین وارده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["MiddelBuy"].Position = position;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["LastRial"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LastRial"].Caption = "تعداد * آخرین فی وارده";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LastRial"].Position = position;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["LastMiddle"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LastMiddle"].Caption = "تعداد * فی میانگین";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["LastMiddle"].Position = position;
                        position++;
                    }

                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedDataAndHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                }

                // Sizing runs on every refresh, not only on first layout, so widths follow the new
                // data.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedDataAndHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
                // When the GoodName column exists, rows are sorted by it and its width is fixed;
                // otherwise rows keep the order of the result set.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"]);
                    // The fixed width is set after AutoSizeColumns so that it is not overwritten.
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Width = 120;
                }
                // Reached only on success. This and the store warning are the two places in the
                // handler that reset the toolbar mode.
                toolbar1.Mode = UserControls.Global.ToolbarMode.None;
            }
            catch (Exception exception)
            {
                // An exception thrown before SetDataSource leaves the grid showing the previous
                // rows; the exception is passed to LogThis with the form and action names.
                Classes.Global.LogExceptions.LogThis("ReportGoodCountForm", "RefreshButton", exception, true);
            }
            finally
            {
                // The finally block also runs on the early returns above, which happen before the
                // progress form is shown.
                Classes.Global.ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        /// <summary>
        /// Close leads to OnClosed, which clears the single-instance field.
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Goes through the toolbar's refresh event, so the permission check and progress form
        /// apply exactly as for the toolbar button.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            toolbar1.RaiseRefreshEvent();
        }

        /// <summary>
        /// The dialog is modal, so SelectedGroups is read only after it closes and before it is
        /// disposed.
        /// </summary>
        private void btnSelectGroup_Click(object sender, EventArgs e)
        {
            SelectGroupForm selectGroupForm = new SelectGroupForm(true);
            selectGroupForm.ShowDialog();
            // A cancelled or empty selection keeps the previous groups. The label shows only the
            // first group's name even when several are chosen.
            if (selectGroupForm.SelectedGroups != null && selectGroupForm.SelectedGroups.Count > 0)
            {
                // The dialog's collection replaces the field wholesale, and the next refresh
                // builds its filter from it.
                _selectedGroups = selectGroupForm.SelectedGroups;
                lblGroupName.Text = selectGroupForm.SelectedGroups[0].GroupName;
            }

            selectGroupForm.Dispose();
        }

        /// <summary>
        /// Wired to chkIgnoreGroup.CheckedChanged in InitializeComponent. btnSelectGroup starts
        /// disabled there, matching the unchecked box.
        /// </summary>
        private void chkIgnoreGood_CheckedChanged(object sender, EventArgs e)
        {
            btnSelectGroup.Enabled = chkIgnoreGroup.Checked;
        }

        private void chkStore_CheckedChanged(object sender, EventArgs e)
        {
            // cmbStore also starts disabled in the designer, so the store list is usable only
            // while chkStore is checked.
            cmbStore.Enabled = chkStore.Checked;
        }

        /// <summary>
        /// Raised by the good picker. A non-null good triggers a report run immediately, without
        /// pressing Show.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Classes.Goods.Good good)
        {
            // A null good clears the grid instead of running the report for all goods.
            if (good != null)
            {
                // Unchecking switches the report to single-good mode; its CheckedChanged handler
                // also disables the group button before the refresh runs.
                chkIgnoreGroup.Checked = false;
                toolbar1.RaiseRefreshEvent();
            }
            else extendedGridEXView1.MainGridEX.DataSource = null;
        }

        /// <summary>
        /// Shown modeless, so each click opens a separate help window.
        /// </summary>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            Help.GoodCountReportHelpForm goodCountReportHelpForm = new Help.GoodCountReportHelpForm();
            goodCountReportHelpForm.Show();
        }

        /// <summary>
        /// The GoodID check covers tables without that column; the column stays in the table even
        /// when hidden. A non-Guid cell value makes the cast throw, and the empty catch absorbs it.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == RowType.Record &&
                    extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    // Any failure while loading or showing the item is swallowed, so the
                    // double-click then does nothing.
                    UpdateGoodForm updateGoodForm = new UpdateGoodForm(Classes.Goods.Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                    updateGoodForm.ShowDialog();
                    updateGoodForm.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dispose(true) on the stored instance runs the disposal below before the field is cleared
        /// and the base close logic runs.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_reportGoodCountFormInstance != null)
                _reportGoodCountFormInstance.Dispose(true);
            // Clearing the static field lets Constructor build a new form after this one closes.
            _reportGoodCountFormInstance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// InitializeComponent never assigns components, so here the work is done by base.Dispose.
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
        /// Creates and places the controls and wires the Load, refresh, exit, help, good-selected,
        /// check-box and row double-click handlers that the rest of the form relies on. The grid is
        /// read-only here, with edit and delete turned off. The group button and store combo start
        /// disabled until their check boxes are ticked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportGoodCountForm));
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.nebTotalCount2 = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebTotalCount1 = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.chkNegetiveCount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkIgnoreGroup = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnShow = new Janus.Windows.EditControls.UIButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.btnSelectGroup = new Janus.Windows.EditControls.UIButton();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpShow = new Janus.Windows.EditControls.UIGroupBox();
            this.grpStore = new Janus.Windows.EditControls.UIGroupBox();
            this.chkStore = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbStore = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.grpGroup = new Janus.Windows.EditControls.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpShow)).BeginInit();
            this.grpShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStore)).BeginInit();
            this.grpStore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpGroup)).BeginInit();
            this.grpGroup.SuspendLayout();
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
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.Manual;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Group;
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(839, 114);
            this.extendedGridEXView1.TabIndex = 0;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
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
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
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
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(839, 37);
            this.toolbar1.TabIndex = 2;
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // nebTotalCount2
            // 
            this.nebTotalCount2.AllowDot = false;
            this.nebTotalCount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebTotalCount2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebTotalCount2.IsForce = false;
            this.nebTotalCount2.IsNumber = false;
            this.nebTotalCount2.IsPhone = false;
            this.nebTotalCount2.Location = new System.Drawing.Point(280, 72);
            this.nebTotalCount2.MaxLength = 30;
            this.nebTotalCount2.Name = "nebTotalCount2";
            this.nebTotalCount2.Property = null;
            this.nebTotalCount2.RaiseEvent = true;
            this.nebTotalCount2.ReadOnly = true;
            this.nebTotalCount2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalCount2.Size = new System.Drawing.Size(203, 24);
            this.nebTotalCount2.TabIndex = 10;
            this.nebTotalCount2.Text = "0";
            this.nebTotalCount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebTotalCount2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nebTotalCount1
            // 
            this.nebTotalCount1.AllowDot = false;
            this.nebTotalCount1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebTotalCount1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebTotalCount1.IsForce = false;
            this.nebTotalCount1.IsNumber = false;
            this.nebTotalCount1.IsPhone = false;
            this.nebTotalCount1.Location = new System.Drawing.Point(280, 43);
            this.nebTotalCount1.MaxLength = 30;
            this.nebTotalCount1.Name = "nebTotalCount1";
            this.nebTotalCount1.Property = null;
            this.nebTotalCount1.RaiseEvent = true;
            this.nebTotalCount1.ReadOnly = true;
            this.nebTotalCount1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalCount1.Size = new System.Drawing.Size(203, 24);
            this.nebTotalCount1.TabIndex = 9;
            this.nebTotalCount1.Text = "0";
            this.nebTotalCount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nebTotalCount1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // chkNegetiveCount
            // 
            this.chkNegetiveCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNegetiveCount.AutoSize = true;
            this.chkNegetiveCount.Location = new System.Drawing.Point(248, 19);
            this.chkNegetiveCount.Name = "chkNegetiveCount";
            this.chkNegetiveCount.Property = null;
            this.chkNegetiveCount.Size = new System.Drawing.Size(235, 17);
            this.chkNegetiveCount.TabIndex = 2;
            this.chkNegetiveCount.Text = "کالاهایی که موجودی ندارند نمایش داده نشوند";
            this.chkNegetiveCount.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreGroup
            // 
            this.chkIgnoreGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIgnoreGroup.AutoSize = true;
            this.chkIgnoreGroup.Location = new System.Drawing.Point(233, 1);
            this.chkIgnoreGroup.Name = "chkIgnoreGroup";
            this.chkIgnoreGroup.Property = null;
            this.chkIgnoreGroup.Size = new System.Drawing.Size(15, 14);
            this.chkIgnoreGroup.TabIndex = 1;
            this.chkIgnoreGroup.UseVisualStyleBackColor = true;
            this.chkIgnoreGroup.CheckedChanged += new System.EventHandler(this.chkIgnoreGood_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(489, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "تعداد اقلام کالا:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(489, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "تعداد کل موجودی:";
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShow.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShow.ImageSize = new System.Drawing.Size(30, 15);
            this.btnShow.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnShow.Location = new System.Drawing.Point(15, 43);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(228, 38);
            this.btnShow.TabIndex = 6;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(158, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "گروه انتخاب شده:";
            // 
            // lblGroupName
            // 
            this.lblGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGroupName.Location = new System.Drawing.Point(15, 73);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(137, 26);
            this.lblGroupName.TabIndex = 4;
            this.lblGroupName.Text = "---\r";
            // 
            // btnSelectGroup
            // 
            this.btnSelectGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectGroup.Enabled = false;
            this.btnSelectGroup.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnSelectGroup.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnSelectGroup.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSelectGroup.Location = new System.Drawing.Point(15, 32);
            this.btnSelectGroup.Name = "btnSelectGroup";
            this.btnSelectGroup.Size = new System.Drawing.Size(228, 38);
            this.btnSelectGroup.TabIndex = 3;
            this.btnSelectGroup.Text = "انتخاب گروه";
            this.btnSelectGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSelectGroup.Click += new System.EventHandler(this.btnSelectGroup_Click);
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
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(221, 5);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(606, 75);
            this.goodTextBoxUserControl1.TabIndex = 0;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Silver;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 37);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer1.Panel1.Controls.Add(this.grpShow);
            this.splitContainer1.Panel1.Controls.Add(this.grpStore);
            this.splitContainer1.Panel1.Controls.Add(this.grpGroup);
            this.splitContainer1.Panel1.Controls.Add(this.goodTextBoxUserControl1);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer1.Panel2.Controls.Add(this.extendedGridEXView1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(839, 425);
            this.splitContainer1.SplitterDistance = 307;
            this.splitContainer1.TabIndex = 5;
            // 
            // grpShow
            // 
            this.grpShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpShow.Controls.Add(this.nebTotalCount2);
            this.grpShow.Controls.Add(this.chkNegetiveCount);
            this.grpShow.Controls.Add(this.nebTotalCount1);
            this.grpShow.Controls.Add(this.label3);
            this.grpShow.Controls.Add(this.btnShow);
            this.grpShow.Controls.Add(this.label2);
            this.grpShow.Location = new System.Drawing.Point(218, 193);
            this.grpShow.Name = "grpShow";
            this.grpShow.Size = new System.Drawing.Size(586, 105);
            this.grpShow.TabIndex = 16;
            this.grpShow.Text = "نمایش";
            this.grpShow.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // grpStore
            // 
            this.grpStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStore.Controls.Add(this.chkStore);
            this.grpStore.Controls.Add(this.label4);
            this.grpStore.Controls.Add(this.cmbStore);
            this.grpStore.Location = new System.Drawing.Point(483, 84);
            this.grpStore.Name = "grpStore";
            this.grpStore.Size = new System.Drawing.Size(321, 103);
            this.grpStore.TabIndex = 15;
            this.grpStore.Text = "       انبار در نظر گرفته شود";
            this.grpStore.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // chkStore
            // 
            this.chkStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkStore.AutoSize = true;
            this.chkStore.Location = new System.Drawing.Point(293, 0);
            this.chkStore.Name = "chkStore";
            this.chkStore.Property = null;
            this.chkStore.Size = new System.Drawing.Size(15, 14);
            this.chkStore.TabIndex = 13;
            this.chkStore.UseVisualStyleBackColor = true;
            this.chkStore.CheckedChanged += new System.EventHandler(this.chkStore_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(262, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "انبار:";
            // 
            // cmbStore
            // 
            this.cmbStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStore.Enabled = false;
            this.cmbStore.FormattingEnabled = true;
            this.cmbStore.IsForce = true;
            this.cmbStore.Location = new System.Drawing.Point(15, 41);
            this.cmbStore.Name = "cmbStore";
            this.cmbStore.Property = null;
            this.cmbStore.Size = new System.Drawing.Size(243, 21);
            this.cmbStore.TabIndex = 11;
            // 
            // grpGroup
            // 
            this.grpGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGroup.Controls.Add(this.btnSelectGroup);
            this.grpGroup.Controls.Add(this.chkIgnoreGroup);
            this.grpGroup.Controls.Add(this.label1);
            this.grpGroup.Controls.Add(this.lblGroupName);
            this.grpGroup.Location = new System.Drawing.Point(218, 84);
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.Size = new System.Drawing.Size(259, 103);
            this.grpGroup.TabIndex = 14;
            this.grpGroup.Text = "       گروه در نظر گرفته شود";
            this.grpGroup.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // ReportGoodCountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 462);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "ReportGoodCountForm";
            this.Text = "گزارش موجودی تعدادی کالا";
            this.Load += new System.EventHandler(this.ReportGoodWorking_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpShow)).EndInit();
            this.grpShow.ResumeLayout(false);
            this.grpShow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStore)).EndInit();
            this.grpStore.ResumeLayout(false);
            this.grpStore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpGroup)).EndInit();
            this.grpGroup.ResumeLayout(false);
            this.grpGroup.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
