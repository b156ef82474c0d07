/*
 * Edits the quick-selection goods list that MoreUsageGoodsClass holds. Goods come in from the
 * group tree (through gridEXAllGoods and the add buttons) or from the good text box. They leave
 * through the remove button. Each add or delete is passed to MoreUsageGoodsClass with a false
 * flag. The form keeps its own DataTable from GetTable and binds it to gridEXSelectedGoods in
 * RefreshGrid. Save commits the list, while Cancel and a completed close call RefreshTable. _saved
 * and toolbar1.Mode together track pending edits, and FormClosing reads the toolbar's AllowExit to
 * decide whether the window may close.
 */
using ValvoTo.UserControls.Engin;
using ValvoTo.Classes.Goods;
using Janus.Windows.GridEX;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Data-entry form for the quick-selection goods list. At most one instance is open, reached
    /// through Constructor(); OnClosed clears it.
    /// </summary>
    public class ManageMoreUsageGoods : ForInheritForm
    {
        /// <summary>
        /// Shared by every caller of Constructor(). It is set only there and cleared in OnClosed,
        /// so it is non-null exactly while a form built through Constructor() has not yet closed.
        /// </summary>
        private static ManageMoreUsageGoods _manageMoreUsageGoodsInstance;

        /// <summary>
        /// Snapshot bound by RefreshGrid. It is reassigned from GetTable on load, refresh, cancel
        /// and after removals, and always before RefreshGrid runs, so the grid shows the table as
        /// it was at that moment.
        /// </summary>
        private DataTable _dtGoodsTable;
        private IContainer components;
        private UserControls.Global.ToolbarUserControl toolbar1;
        private GoodGroupsUserControl showGoodGroupsUserControl1;
        private Splitter splitter1;
        private Label label1;
        private Label label2;
        private GridEX gridEXAllGoods;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Panel panel3;
        private MyJanusButtonUserControl btnAddAllGoods;
        private Panel panel4;
        private MyJanusButtonUserControl btnRemoveGood;
        private MyJanusButtonUserControl btnAddGood;
        private ExtendedGridEX.GridEXView gridEXSelectedGoods;
        private UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;

        /// <summary>
        /// True when there are no pending changes. Any add or remove clears it; only a successful
        /// save or a cancel sets it again.
        /// </summary>
        private bool _saved = true;

        /// <summary>
        /// Builds the controls and sets up the two behaviours the designer code does not cover:
        /// multi-row selection in the selected grid and the group tree's AfterSelect handler.
        /// </summary>
        public ManageMoreUsageGoods()
        {
            InitializeComponent();
            // Multiple selection lets btnRemoveGood_Click remove several entries in one click.
            gridEXSelectedGoods.MainGridEX.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;

            // The tree sits inside the group control, so its AfterSelect is subscribed here. Each
            // group selection then rebinds gridEXAllGoods.
            showGoodGroupsUserControl1.MainTreeView.AfterSelect += showGoodGroupsUserControl1_AfterSelect;
        }
        /// <summary>
        /// Returns the open form and brings it to front, or creates one if none is open. The caller
        /// still has to show a newly created form.
        /// </summary>
        public static ManageMoreUsageGoods Constructor()
        {
            // A new form is returned unshown. An existing one is only activated, so the caller
            // gets the same object either way.
            if (_manageMoreUsageGoodsInstance == null)
            {
                _manageMoreUsageGoodsInstance = new ManageMoreUsageGoods();
            }
            else
            {
                _manageMoreUsageGoodsInstance.Activate();
            }
            return _manageMoreUsageGoodsInstance;
        }

        #region Event Handlers

        /// <summary>
        /// The refresh handler ends by setting the mode to None, so Saved has to be set after
        /// RaiseRefreshEvent or it would be overwritten.
        /// </summary>
        private void ManageMoreUsageGoods_Load(object sender, EventArgs e)
        {
            // The table is fetched here and fetched again by the refresh handler that
            // RaiseRefreshEvent triggers.
            _dtGoodsTable = Classes.OtherTables.MoreUsageGoodsClass.GetTable();
            toolbar1.RaiseRefreshEvent();
            toolbar1.Mode = ToolbarMode.Saved;
        }

        /// <summary>
        /// Reloads the list, rebinds the selected grid and rebinds the group tree from
        /// BaseObjects.GoodsGroup. _saved is not touched, so pending edits stay flagged after a
        /// refresh.
        /// </summary>
        private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
        {
            _dtGoodsTable = Classes.OtherTables.MoreUsageGoodsClass.GetTable();
            RefreshGrid();
            showGoodGroupsUserControl1.DataSource = ValvoTo.Classes.Global.BaseObjects.GoodsGroup;
            toolbar1.Mode = ToolbarMode.None;
        }

        /// <summary>
        /// RefreshTable runs before GetTable so the grid is rebuilt from the reloaded list, not the
        /// edited one.
        /// </summary>
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            Classes.OtherTables.MoreUsageGoodsClass.RefreshTable();
            _dtGoodsTable = Classes.OtherTables.MoreUsageGoodsClass.GetTable();
            RefreshGrid();
            toolbar1.Mode = ToolbarMode.Cancel;
            // With _saved true, FormClosing resets the mode to None before it checks AllowExit.
            _saved = true;
        }

        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            // Routing through AddGood applies its null and Guid.Empty filter to text-box
            // selections.
            AddGood(good);
        }

        /// <summary>
        /// Only acts when at least one group is selected. The goods are reloaded before binding.
        /// </summary>
        private void showGoodGroupsUserControl1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The null test comes first so Count is never read on a null collection. An empty
            // selection leaves the grid bound to its previous goods.
            if (showGoodGroupsUserControl1.SelectedGroups != null && showGoodGroupsUserControl1.SelectedGroups.Count > 0)
            {
                // Goods are refreshed before they are read, so the grid shows the group's current
                // goods.
                showGoodGroupsUserControl1.SelectedGroups.RefreshGoods();
                gridEXAllGoods.DataSource = showGoodGroupsUserControl1.SelectedGroups.Goods;
                // RetrieveStructure rebuilds the columns on every rebind, so they are hidden again
                // and only the name column is shown.
                gridEXAllGoods.RetrieveStructure();
                // RootTable can be null when RetrieveStructure found no structure. In that case
                // the columns are left as they are.
                if (gridEXAllGoods.RootTable != null)
                {
                    foreach (GridEXColumn c in gridEXAllGoods.RootTable.Columns)
                    {
                        c.Visible = false;
                    }
                    // Columns are looked up by the enum member's name. If the source has no such
                    // column, every column stays hidden.
                    if (gridEXAllGoods.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                    {
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodName.ToString()].Visible = true;
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Adds every row of the group grid. The loop stops at the first Add that returns false.
        /// Goods added before that point stay added and the form stays marked unsaved.
        /// </summary>
        private void btnAddAllGoods_Click(object sender, EventArgs e)
        {
            // Rows whose GoodID cell is missing or not a Guid are skipped without stopping the
            // loop.
            foreach (GridEXRow gridEXRow in gridEXAllGoods.GetRows())
            {
                if (gridEXRow.Cells[Good.Fields.GoodID.ToString()] != null)
                {
                    if (gridEXRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                    {
                        // A row whose Load returns null skips Add, but the lines below still mark
                        // the form as edited.
                        Good goodTemp = Good.Load((Guid)gridEXRow.Cells[Good.Fields.GoodID.ToString()].Value);
                        if (goodTemp != null)
                        {
                            // A false result ends the whole loop, so later rows are not tried. For
                            // that row the edit flags below are not set.
                            if (!Classes.OtherTables.MoreUsageGoodsClass.Add(goodTemp, false))
                                break;
                        }
                        toolbar1.Mode = ToolbarMode.Edit;
                        _saved = false;
                    }
                }
            }
        }

        /// <summary>
        /// Adds only the current row. Rows without a Guid GoodID are ignored.
        /// </summary>
        private void btnAddGood_Click(object sender, EventArgs e)
        {
            if (gridEXAllGoods.CurrentRow != null)
            {
                if (gridEXAllGoods.CurrentRow.Cells[Good.Fields.GoodID.ToString()] != null)
                {
                    if (gridEXAllGoods.CurrentRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                    {
                        Good goodTemp = Good.Load((Guid)gridEXAllGoods.CurrentRow.Cells[Good.Fields.GoodID.ToString()].Value);
                        if (goodTemp != null)
                        {
                            // Add's result is ignored here, unlike in btnAddAllGoods_Click. The
                            // form is marked edited even if Add refuses the good.
                            Classes.OtherTables.MoreUsageGoodsClass.Add(goodTemp, false);
                        }
                        toolbar1.Mode = ToolbarMode.Edit;
                        _saved = false;
                    }
                }
            }
        }

        /// <summary>
        /// IDs are collected first, then deleted. The deletes then never change SelectedItems while
        /// it is being read. With no selection nothing is deleted, but the grid is still rebound.
        /// </summary>
        private void btnRemoveGood_Click(object sender, EventArgs e)
        {
            // Holds boxed Guids, which are cast back when deleted.
            ArrayList rowsId = new ArrayList();
            for (int i = 0; i < gridEXSelectedGoods.MainGridEX.SelectedItems.Count; i++)
            {
                // Selected items whose GetRow returns null are skipped.
                GridEXRow gridEXRow = gridEXSelectedGoods.MainGridEX.SelectedItems[i].GetRow();
                if (gridEXRow != null)
                {
                    if (gridEXRow.Cells[Good.Fields.GoodID.ToString()] != null)
                    {
                        if (gridEXRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                        {
                            rowsId.Add((Guid)gridEXRow.Cells[Good.Fields.GoodID.ToString()].Value);
                        }
                    }
                }
            }
            // The flags are set inside the loop, so with no collected IDs the mode and _saved keep
            // their previous values.
            for (int i = 0; i < rowsId.Count; i++)
            {
                Classes.OtherTables.MoreUsageGoodsClass.Delete((Guid)rowsId[i], false);
                toolbar1.Mode = ToolbarMode.Edit;
                _saved = false;
            }
            // Reloading after the deletes makes the grid drop the removed rows. This happens even
            // when nothing was deleted.
            _dtGoodsTable = Classes.OtherTables.MoreUsageGoodsClass.GetTable();
            RefreshGrid();
        }

        /// <summary>
        /// When Save returns false the mode and _saved stay unchanged, so the close check still
        /// sees unsaved changes.
        /// </summary>
        private void toolbarUserControl1_SaveButtonClick(object obj, EventArgs e)
        {
            // Only a true result marks the form saved.
            if (Classes.OtherTables.MoreUsageGoodsClass.Save())
            {
                toolbar1.Mode = ToolbarMode.Saved;
                _saved = true;
            }
        }

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close runs FormClosing, which may still cancel the close.
            Close();
        }

        private void toolbarUserControl1_HelpButtonClick(object obj, EventArgs e)
        {
            // A new help form is created and shown modelessly on each click, so repeated clicks
            // open several help windows.
            Help.EditMoreUsageGoodListHelpForm help = new Help.EditMoreUsageGoodListHelpForm();
            help.Show();
        }

        /// <summary>
        /// With nothing pending, the mode is reset to None before AllowExit is read. Otherwise the
        /// toolbar's exit event decides, using the close reason. RefreshTable runs only when the
        /// close goes ahead.
        /// </summary>
        private void ManageMoreUsageGoods_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_saved)
            {
                // Setting the mode to None here lets the toolbar see that nothing is pending
                // before AllowExit is read.
                toolbar1.Mode = ToolbarMode.None;
            }
            if (toolbar1.AllowExit == false)
            {
                // Passing CloseReason lets the toolbar's exit handling react to how the close was
                // started and update AllowExit.
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            // AllowExit is read again after the event, because the exit handling may have changed
            // it.
            e.Cancel = (toolbar1.AllowExit == false);
            if (!e.Cancel)
                Classes.OtherTables.MoreUsageGoodsClass.RefreshTable();
        }

        /// <summary>
        /// Goes through the button so a double click gets the same checks as btnAddGood_Click.
        /// </summary>
        private void gridEXAllGoods_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // PerformClick raises btnAddGood's Click event, which runs btnAddGood_Click on the
            // current row.
            btnAddGood.PerformClick();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Ignores null goods and goods whose ID is Guid.Empty.
        /// </summary>
        private void AddGood(Good g)
        {
            if (g != null && g.GoodID != Guid.Empty)
            {
                Classes.OtherTables.MoreUsageGoodsClass.Add(g, false);
                toolbar1.Mode = ToolbarMode.Edit;
                _saved = false;
            }
        }

        /// <summary>
        /// Rebinds the selected-goods grid. The default column layout is applied only when
        /// LayoutIsSet is false.
        /// </summary>
        private void RefreshGrid()
        {
            // Global settings are read on every rebind, so changes made elsewhere apply the next
            // time the grid is refreshed.
            gridEXSelectedGoods.ShowTimeInDateTimeColumns = ValvoTo.Classes.Global.GlobalSettingsClass.ShowDateAndTime;
            gridEXSelectedGoods.PrinterSetting.PrinterName = ValvoTo.Classes.Global.GlobalSettingsClass.SelectedPrinter;
            gridEXSelectedGoods.SetDataSource(_dtGoodsTable, true);
            // All columns are hidden, then group, code and name are shown at positions 0, 1 and 2.
            if (!gridEXSelectedGoods.LayoutIsSet)
            {
                // With no RootTable the binding produced no columns, and the grid is left as
                // bound.
                if (gridEXSelectedGoods.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn item in gridEXSelectedGoods.MainGridEX.RootTable.Columns)
                    {
                        item.Visible = false;
                    }
                    if (gridEXSelectedGoods.MainGridEX.RootTable.Columns[Classes.OtherTables.MoreUsageGoodsClass.Fields.GroupName.ToString()] != null)
                    {
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Classes.OtherTables.MoreUsageGoodsClass.Fields.GroupName.ToString()].Caption = "گروه";
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Classes.OtherTables.MoreUsageGoodsClass.Fields.GroupName.ToString()].Visible = true;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Classes.OtherTables.MoreUsageGoodsClass.Fields.GroupName.ToString()].Position = 0;
                        // The widths are 200 for group and 500 each for code and name.
                        // ColumnAutoResize is set after the columns, so the grid then fits them to
                        // its width.
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Classes.OtherTables.MoreUsageGoodsClass.Fields.GroupName.ToString()].Width = 200;
                    }
                    if (gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()] != null)
                    {
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Caption = "کد کالا";
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Visible = true;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Position = 1;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Width = 500;
                    }
                    if (gridEXSelectedGoods.MainGridEX.RootTable.Columns[Classes.OtherTables.MoreUsageGoodsClass.Fields.GoodName.ToString()] != null)
                    {
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Classes.OtherTables.MoreUsageGoodsClass.Fields.GoodName.ToString()].Caption = "نام کالا";
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Classes.OtherTables.MoreUsageGoodsClass.Fields.GoodName.ToString()].Visible = true;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Classes.OtherTables.MoreUsageGoodsClass.Fields.GoodName.ToString()].Position = 2;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Classes.OtherTables.MoreUsageGoodsClass.Fields.GoodName.ToString()].Width = 500;
                    }
                    // This sits inside the LayoutIsSet check, so a grid with a set layout keeps
                    // its own sizing.
                    gridEXSelectedGoods.MainGridEX.ColumnAutoResize = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes the single instance (this form) and clears the static field so the next
        /// Constructor() call builds a new form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_manageMoreUsageGoodsInstance != null)
            {
                _manageMoreUsageGoodsInstance.Dispose(true);
            }
            // The field is cleared even when it was already null, so Constructor() always creates
            // a new form after a close.
            _manageMoreUsageGoodsInstance = null;
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out the group tree docked right, the toolbar on top, and a three-column table.
        /// Column 0 holds the group goods grid, column 1 holds the three buttons at a fixed 100
        /// pixels, and column 2 holds the selected grid, with the outer columns sharing the rest
        /// 50/50. It wires every event handler except AfterSelect, and it starts toolbar1 with
        /// AllowExit false and mode None.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageMoreUsageGoods));
            this.showGoodGroupsUserControl1 = new UserControls.Engin.GoodGroupsUserControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridEXAllGoods = new Janus.Windows.GridEX.GridEX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridEXSelectedGoods = new ExtendedGridEX.GridEXView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnRemoveGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAddGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAddAllGoods = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXAllGoods)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();

            this.showGoodGroupsUserControl1.AllowDragItems = true;
            this.showGoodGroupsUserControl1.AllowDrop = true;
            this.showGoodGroupsUserControl1.AllowSelectLeve = true;
            this.showGoodGroupsUserControl1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.showGoodGroupsUserControl1.DataSource = null;
            this.showGoodGroupsUserControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.showGoodGroupsUserControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.showGoodGroupsUserControl1.Location = new System.Drawing.Point(702, 0);
            this.showGoodGroupsUserControl1.Name = "showGoodGroupsUserControl1";
            this.showGoodGroupsUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showGoodGroupsUserControl1.SelectChildsAfterChecked = true;
            this.showGoodGroupsUserControl1.SelectedGroup = null;
            this.showGoodGroupsUserControl1.SelectedGroups = null;
            this.showGoodGroupsUserControl1.SelectedNode = null;
            this.showGoodGroupsUserControl1.ShowAllGroups = false;
            this.showGoodGroupsUserControl1.ShowClasses = false;
            this.showGoodGroupsUserControl1.ShowExcelButton = false;
            this.showGoodGroupsUserControl1.Size = new System.Drawing.Size(253, 470);
            this.showGoodGroupsUserControl1.TabIndex = 0;

            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(699, 37);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 433);
            this.splitter1.TabIndex = 233;
            this.splitter1.TabStop = false;

            this.label2.BackColor = System.Drawing.Color.Blue;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(294, 25);
            this.label2.TabIndex = 4;
            this.label2.Text = "کالاهای انتخاب شده";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.label1.BackColor = System.Drawing.Color.Blue;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(293, 25);
            this.label1.TabIndex = 4;
            this.label1.Text = "کالاهای گروه ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.gridEXAllGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXAllGoods.AlternatingColors = true;
            this.gridEXAllGoods.ColumnAutoResize = true;
            this.gridEXAllGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXAllGoods.FocusCellFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(196)))), ((int)(((byte)(232)))));
            this.gridEXAllGoods.GroupByBoxVisible = false;
            this.gridEXAllGoods.Location = new System.Drawing.Point(0, 25);
            this.gridEXAllGoods.Name = "gridEXAllGoods";
            this.gridEXAllGoods.Size = new System.Drawing.Size(293, 308);
            this.gridEXAllGoods.TabIndex = 0;
            this.gridEXAllGoods.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.gridEXAllGoods.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEXAllGoods_RowDoubleClick);

            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(699, 94);
            this.panel1.TabIndex = 1;

            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Count = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(21, 64);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(665, 60);
            this.goodTextBoxUserControl1.TabIndex = 239;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);

            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 131);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(699, 339);
            this.tableLayoutPanel1.TabIndex = 237;

            this.panel2.Controls.Add(this.gridEXAllGoods);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(403, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(293, 333);
            this.panel2.TabIndex = 0;

            this.panel3.Controls.Add(this.gridEXSelectedGoods);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(294, 333);
            this.panel3.TabIndex = 1;

            this.gridEXSelectedGoods.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXSelectedGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXSelectedGoods.BackColor = System.Drawing.SystemColors.Window;
            this.gridEXSelectedGoods.ConvertDateTimeInShow = false;
            this.gridEXSelectedGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXSelectedGoods.FilterEditorVisible = false;
            this.gridEXSelectedGoods.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.gridEXSelectedGoods.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXSelectedGoods.GroupByBoxVisible = true;
            this.gridEXSelectedGoods.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.gridEXSelectedGoods.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEXSelectedGoods.keyinfo = null;
            this.gridEXSelectedGoods.KeyLayoutGridex = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXSelectedGoods.LayoutIsSet = false;
            this.gridEXSelectedGoods.Location = new System.Drawing.Point(0, 25);
            this.gridEXSelectedGoods.Name = "gridEXSelectedGoods";
            this.gridEXSelectedGoods.PageFooterCenterText = "";
            this.gridEXSelectedGoods.PageHeaderCenterText = "";
            this.gridEXSelectedGoods.PageHeaderLeftText = "";
            this.gridEXSelectedGoods.PageHeaderRightText = "";
            this.gridEXSelectedGoods.PrintCount = ((short)(1));
            this.gridEXSelectedGoods.PrintDateTime = false;
            this.gridEXSelectedGoods.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("gridEXSelectedGoods.PrinterSetting")));
            this.gridEXSelectedGoods.PrintLogoLocation = new System.Drawing.Point(10, 10);
            this.gridEXSelectedGoods.PrintLogoPic = null;
            this.gridEXSelectedGoods.PrintLogoPicSize = new System.Drawing.Size(40, 40);
            this.gridEXSelectedGoods.PrintPageNumber = true;
            this.gridEXSelectedGoods.SetLayoutAuto = true;
            this.gridEXSelectedGoods.ShowBuiltInRowNumberChildColumn = true;
            this.gridEXSelectedGoods.ShowBuiltInRowNumberColumn = true;
            this.gridEXSelectedGoods.ShowTimeInDateTimeColumns = false;
            this.gridEXSelectedGoods.Size = new System.Drawing.Size(294, 308);
            this.gridEXSelectedGoods.TabIndex = 0;
            this.gridEXSelectedGoods.TagForm = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXSelectedGoods.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;

            this.panel4.Controls.Add(this.btnRemoveGood);
            this.panel4.Controls.Add(this.btnAddGood);
            this.panel4.Controls.Add(this.btnAddAllGoods);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(303, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(94, 333);
            this.panel4.TabIndex = 0;

            this.btnRemoveGood.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRemoveGood.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnRemoveGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnRemoveGood.ImageSize = new System.Drawing.Size(26, 26);
            this.btnRemoveGood.Location = new System.Drawing.Point(7, 203);
            this.btnRemoveGood.Name = "btnRemoveGood";
            this.btnRemoveGood.Size = new System.Drawing.Size(80, 41);
            this.btnRemoveGood.TabIndex = 2;
            this.btnRemoveGood.ToolTipText = "حذف کالای انتخاب شده";
            this.btnRemoveGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnRemoveGood.Click += new System.EventHandler(this.btnRemoveGood_Click);

            this.btnAddGood.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddGood.Image = global::ValvoTo.Properties.Resources.PreviouseSmall;
            this.btnAddGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnAddGood.ImageSize = new System.Drawing.Size(50, 32);
            this.btnAddGood.Location = new System.Drawing.Point(7, 156);
            this.btnAddGood.Name = "btnAddGood";
            this.btnAddGood.Size = new System.Drawing.Size(80, 41);
            this.btnAddGood.TabIndex = 1;
            this.btnAddGood.ToolTipText = "اضافه کردن کالای انتخال شده";
            this.btnAddGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnAddGood.Click += new System.EventHandler(this.btnAddGood_Click);

            this.btnAddAllGoods.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddAllGoods.Image = global::ValvoTo.Properties.Resources.AddRange;
            this.btnAddAllGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnAddAllGoods.ImageSize = new System.Drawing.Size(40, 24);
            this.btnAddAllGoods.Location = new System.Drawing.Point(7, 109);
            this.btnAddAllGoods.Name = "btnAddAllGoods";
            this.btnAddAllGoods.Size = new System.Drawing.Size(80, 41);
            this.btnAddAllGoods.TabIndex = 0;
            this.btnAddAllGoods.ToolTipText = "اضافه کردن همه کالاها";
            this.btnAddAllGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnAddAllGoods.Click += new System.EventHandler(this.btnAddAllGoods_Click);

            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.toolbar1.BackgroundImage = (System.Drawing.Image)resources.GetObject("toolbar1.BackgroundImage");
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = true;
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
            this.toolbar1.Mode = ToolbarMode.None;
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
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(702, 37);
            this.toolbar1.TabIndex = 1;
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbarUserControl1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbarUserControl1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbarUserControl1_HelpButtonClick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 470);
            this.Controls.Add(this.goodTextBoxUserControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolbar1);
            this.Controls.Add(this.showGoodGroupsUserControl1);
            this.KeyPreview = true;
            this.Name = "ManageMoreUsageGoods";
            this.Text = "لیست انتخاب سریع کالا";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageMoreUsageGoods_FormClosing);
            this.Load += new System.EventHandler(this.ManageMoreUsageGoods_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXAllGoods)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
