/*
 * A Windows Forms screen for editing which goods are linked to one supplier. The supplier is
 * chosen by name in txtSupplier or by typing its code and pressing Enter, and either way the
 * supplier's stored goods are copied into the in-memory table _dtSelectedGoods. Goods are then
 * added from the group tree's goods grid (one row, all rows or a double-click) or from the good
 * search box, and removed through a multi-select grid. Save deletes the supplier's stored list and
 * inserts the table in its place. _saved and the toolbar mode track unsaved edits, and New and
 * closing consult them before anything is discarded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.UserControls.Global;
using CrystalDecisions.Shared;
using MyMessageBoxNamespace;
using Janus.Windows.GridEX;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// The designer starts the group tree, the goods grid, the search box and the three buttons
    /// disabled, so no good can be added before txtSupplier_ItemSelected has received a supplier.
    /// </summary>
    public class RefrenceGoodToSupplierForm : ForInheritForm
    {
	    /// <summary>
	    /// Single shared instance. Constructor reuses it, and OnClosed clears it so the next call
	    /// builds a new form.
	    /// </summary>
	    private static RefrenceGoodToSupplierForm _refrenceGoodToSupplierInstance;
	    /// <summary>
	    /// Working list for the current supplier: GoodID (Guid), GoodCode, GoodName and GroupName,
	    /// as built by CreateTable. It is bound to gridEXSelectedGoods through RefreshGrid, cleared
	    /// and refilled when a supplier is picked, replaced by New, and written out whole by Save.
	    /// </summary>
	    private DataTable _dtSelectedGoods;
	    /// <summary>
	    /// True means no unsaved changes. It starts true because the list is empty.
	    /// </summary>
	    private bool _saved = true;
	    private IContainer components;
	    private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
	    private ValvoTo.UserControls.Engin.GoodGroupsUserControl showGoodGroupsUserControl1;
	    private Splitter splitter1;
	    private Label label1;
	    private Label label2;
	    private GridEX gridEXAllGoods;
	    private TableLayoutPanel tableLayoutPanel1;
	    private Panel panel2;
	    private Panel panel3;
	    private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAddAllGoods;
	    private Panel panel4;
	    private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnRemoveGood;
	    private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAddGood;
	    private ExtendedGridEX.GridEXView gridEXSelectedGoods;
	    private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebSupplierCode;
	    private Label label100;
	    private GoodTextBoxUserControl goodTextBoxUserControl1;
	    private ListTextBoxUserControl txtSupplier;

	    /// <summary>
	    /// The tree's AfterSelect handler is attached here rather than in InitializeComponent.
	    /// CreateTable runs in the constructor so the table already exists when Load triggers the
	    /// first refresh.
	    /// </summary>
	    public RefrenceGoodToSupplierForm()
	    {
		    InitializeComponent();
		    // Multiple selection lets the remove button take several goods at once.
		    gridEXSelectedGoods.MainGridEX.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
		    showGoodGroupsUserControl1.MainTreeView.AfterSelect += new TreeViewEventHandler(showGoodGroupsUserControl1_AfterSelect);
		    CreateTable();
	    }

	    /// <summary>
	    /// Returns the shared form, creating it on first use and only activating it afterwards. It
	    /// does not call Show, so the caller decides how to display the returned form.
	    /// </summary>
	    public static RefrenceGoodToSupplierForm Constructor()
	    {
		    if (_refrenceGoodToSupplierInstance == null)
		    {
			    _refrenceGoodToSupplierInstance = new RefrenceGoodToSupplierForm();
		    }
		    else
		    {
			    _refrenceGoodToSupplierInstance.Activate();
		    }
		    return _refrenceGoodToSupplierInstance;
	    }

	    /// <summary>
	    /// Mode is set to Saved after the refresh request, so it overrides whatever mode the
	    /// refresh handler chose on first load.
	    /// </summary>
	    private void RefrenceGoodToSupplier_Load(object sender, EventArgs e)
	    {
		    toolbar1.RaiseRefreshEvent();
		    toolbar1.Mode = ToolbarMode.Saved;
	    }

	    /// <summary>
	    /// Only the grid binding and the group tree are rebuilt; _dtSelectedGoods is not reloaded
	    /// from storage, so goods added or removed but not yet saved survive a refresh.
	    /// </summary>
	    private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
	    {
		    RefreshGrid(_dtSelectedGoods);
		    showGoodGroupsUserControl1.DataSource = BaseObjects.GoodsGroup;
		    // Refresh sets the toolbar mode from _saved, so pending edits keep it in Edit mode.
		    if (_saved)
		    {
			    toolbar1.Mode = ToolbarMode.None;
		    }
		    else
		    {
			    toolbar1.Mode = ToolbarMode.Edit;
		    }
		    toolbar1.NewButtonEnabled = true;
	    }

	    private void toolbar1_NewButtonClick(object obj, EventArgs e)
	    {
		    New();
	    }

	    /// <summary>
	    /// A null good is ignored. The search text is cleared after each add so the next search
	    /// starts empty, even when AddGood skipped a duplicate.
	    /// </summary>
	    private void goodTextBoxUserControl1_GoodSelected(Good good)
	    {
		    if (good != null)
		    {
			    AddGood(good);
			    RefreshGrid(_dtSelectedGoods);
			    goodTextBoxUserControl1.Text = string.Empty;
		    }
	    }

	    /// <summary>
	    /// RefreshGoods reloads the goods of the selected groups before they are bound, and
	    /// RetrieveStructure rebuilds the columns from that new source, which is why the column
	    /// setup below is repeated on every selection.
	    /// </summary>
	    private void showGoodGroupsUserControl1_AfterSelect(object sender, TreeViewEventArgs e)
	    {
		    // With no group selected, the goods grid keeps its previous contents.
		    if (showGoodGroupsUserControl1.SelectedGroups == null)
		    {
			    return;
		    }
		    showGoodGroupsUserControl1.SelectedGroups.RefreshGoods();
		    gridEXAllGoods.DataSource = showGoodGroupsUserControl1.SelectedGroups.Goods;
		    gridEXAllGoods.RetrieveStructure();
		    if (gridEXAllGoods.RootTable == null)
		    {
			    return;
		    }
		    // All columns are hidden first, so only the good name shows, whatever
		    // RetrieveStructure produced.
		    foreach (GridEXColumn column in gridEXAllGoods.RootTable.Columns)
		    {
			    column.Visible = false;
		    }
		    string goodNameKey = Good.Fields.GoodName.ToString();
		    if (gridEXAllGoods.RootTable.Columns[goodNameKey] != null)
		    {
			    gridEXAllGoods.RootTable.Columns[goodNameKey].Caption = "نام کالا";
			    gridEXAllGoods.RootTable.Columns[goodNameKey].Visible = true;
			    gridEXAllGoods.RootTable.Columns[goodNameKey].Position = 0;
		    }
	    }

	    /// <summary>
	    /// Calls Good.Load once for every row whose GoodID cell holds a Guid, including goods
	    /// already listed. Rows without such a cell, or with a non-Guid value, are skipped.
	    /// </summary>
	    private void btnAddAllGoods_Click(object sender, EventArgs e)
	    {
		    string goodIdKey = Good.Fields.GoodID.ToString();
		    // Each visible row loads its good separately. Goods already in the list are ignored by
		    // AddGood.
		    foreach (GridEXRow row in gridEXAllGoods.GetRows())
		    {
			    if (row.Cells[goodIdKey] != null && row.Cells[goodIdKey].Value is Guid)
			    {
				    Good good = Good.Load((Guid)row.Cells[goodIdKey].Value);
				    AddGood(good);
			    }
		    }
		    RefreshGrid(_dtSelectedGoods);
	    }

	    /// <summary>
	    /// Works on the grid's current row only, not on a multiple selection. A double-click on a
	    /// row also ends up here through PerformClick.
	    /// </summary>
	    private void btnAddGood_Click(object sender, EventArgs e)
	    {
		    string goodIdKey = Good.Fields.GoodID.ToString();
		    if (gridEXAllGoods.CurrentRow == null || gridEXAllGoods.CurrentRow.Cells[goodIdKey] == null)
		    {
			    return;
		    }
		    if (gridEXAllGoods.CurrentRow.Cells[goodIdKey].Value is Guid)
		    {
			    Guid goodId = (Guid)gridEXAllGoods.CurrentRow.Cells[goodIdKey].Value;
			    // An already listed good is skipped here before Good.Load runs. AddGood would also
			    // refuse it.
			    if (_dtSelectedGoods.Select("GoodID = '" + goodId.ToString() + "'").Length == 0)
			    {
				    Good good = Good.Load(goodId);
				    AddGood(good);
			    }
			    RefreshGrid(_dtSelectedGoods);
		    }
	    }

	    private void btnRemoveGood_Click(object sender, EventArgs e)
	    {
		    // Matching DataRows are gathered first and removed only after SelectedItems has been
		    // read completely.
		    ArrayList rowsToRemove = new ArrayList();
		    string goodIdKey = Good.Fields.GoodID.ToString();
		    for (int i = 0; i < gridEXSelectedGoods.MainGridEX.SelectedItems.Count; i++)
		    {
			    GridEXRow row = gridEXSelectedGoods.MainGridEX.SelectedItems[i].GetRow();
			    if (row == null || row.Cells[goodIdKey] == null)
			    {
				    continue;
			    }
			    object value = row.Cells[goodIdKey].Value;
			    if (!(value is Guid))
			    {
				    continue;
			    }
			    // The filter compares the Guid's text against the GoodID column. Because AddGood
			    // keeps GoodID unique, a good normally yields a single row.
			    DataRow[] foundRows = _dtSelectedGoods.Select("GoodID = '" + value.ToString() + "'");
			    for (int j = 0; j < foundRows.Length; j++)
			    {
				    rowsToRemove.Add(foundRows[j]);
			    }
		    }
		    // The form counts as changed only when at least one row was actually removed.
		    if (rowsToRemove.Count > 0)
		    {
			    for (int k = 0; k < rowsToRemove.Count; k++)
			    {
				    // Rows.Remove detaches the row completely instead of marking it Deleted, so
				    // the table passed to Insert on save contains only the goods still listed.
				    _dtSelectedGoods.Rows.Remove((DataRow)rowsToRemove[k]);
			    }
			    toolbar1.Mode = ToolbarMode.Edit;
			    toolbar1.NewButtonEnabled = true;
			    _saved = false;
		    }
		    // If the removal empties the list, RefreshGrid unbinds the grid instead of showing an
		    // empty layout.
		    RefreshGrid(_dtSelectedGoods);
	    }

	    private void toolbarUserControl1_SaveButtonClick(object obj, EventArgs e)
	    {
		    // The permission check comes first, so a user without update rights is not asked to
		    // pick a supplier or confirm.
		    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.RefrenceGoodToSupplier, UserAllowsEnum.AllowUpdate, "تعیین کالاهای مربوط به تامین کننده", true))
		    {
			    return;
		    }
		    // Guid.Empty means no supplier has been chosen.
		    if (txtSupplier.SelectedID == Guid.Empty)
		    {
			    MyMessageBox.Show("لطفا تامین کننده را مشخص نمایید", "ذخیره", MyMessageBoxIcon.Warning);
			    return;
		    }
		    if (MyMessageBox.Show("از ذخیره تغییرات اطمینان دارید؟", "ذخیره", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)
		    {
			    return;
		    }
		    // Delete runs before Insert, so the stored list for this supplier is replaced by the
		    // rows of _dtSelectedGoods instead of being merged with them.
		    RefrenceGoodToSupplierClass.Delete(txtSupplier.SelectedID);
		    RefrenceGoodToSupplierClass.Insert(txtSupplier.SelectedID, _dtSelectedGoods);
		    // Setting _saved here is what New checks after calling RaiseSaveEvent to decide
		    // whether it may go on and clear the form.
		    _saved = true;
		    toolbar1.Mode = ToolbarMode.Saved;
		    toolbar1.SaveButtonEnabled = true;
	    }

	    private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
	    {
		    Close();
	    }

	    private void toolbarUserControl1_HelpButtonClick(object obj, EventArgs e)
	    {
		    SuplierGoodListHelpForm helpForm = new SuplierGoodListHelpForm();
		    helpForm.Show();
	    }

	    /// <summary>
	    /// With nothing unsaved, the toolbar is put in None mode before its exit handling runs.
	    /// Otherwise the Edit mode set by AddGood or by removal stays in place.
	    /// </summary>
	    private void RefrenceGoodToSupplier_FormClosing(object sender, FormClosingEventArgs e)
	    {
		    if (_saved)
		    {
			    toolbar1.Mode = ToolbarMode.None;
		    }
		    // The close is cancelled unless the toolbar ends up allowing exit.
		    if (!toolbar1.AllowExit)
		    {
			    toolbar1.RaiseExitEvent(e.CloseReason);
		    }
		    // Cancel is set from AllowExit after RaiseExitEvent, so the close goes ahead only if
		    // the toolbar has allowed exit by then.
		    e.Cancel = !toolbar1.AllowExit;
	    }

	    private void gridEXAllGoods_RowDoubleClick(object sender, RowActionEventArgs e)
	    {
		    btnAddGood.PerformClick();
	    }

	    private void nebSupplierCode_KeyPress(object sender, KeyPressEventArgs e)
	    {
		    if (e.KeyChar != '\r')
		    {
			    return;
		    }
		    // Only Enter triggers the lookup. The decimal value is cast to long, so any fraction
		    // is dropped. On an unknown code only the name box is cleared; SelectedID and the list
		    // stay as they were.
		    Guid supplierId = CSClass.GetSupplierID((long)nebSupplierCode.Value);
		    if (supplierId != Guid.Empty)
		    {
			    txtSupplier.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
			    txtSupplier.SelectedID = supplierId;
			    txtSupplier.Text = CSClass.GetCSName(supplierId);
			    // The selection handler is called directly so that entering a code loads the
			    // supplier's goods the same way as picking by name.
			    txtSupplier_ItemSelected(supplierId, nebSupplierCode.Text);
			    return;
		    }
		    txtSupplier.Text = string.Empty;
	    }

	    /// <summary>
	    /// Raised by txtSupplier and also called directly from nebSupplierCode_KeyPress. In both
	    /// cases the code text is written back to nebSupplierCode so the code box and the name box
	    /// show the same supplier.
	    /// </summary>
	    private void txtSupplier_ItemSelected(Guid id, string code)
	    {
		    // A real supplier locks both supplier inputs and unlocks the goods controls.
		    // Guid.Empty does the reverse. The supplier stays fixed until New resets it.
		    if (id != Guid.Empty)
		    {
			    AllowAdd();
		    }
		    else
		    {
			    DenyAdd();
		    }
		    nebSupplierCode.Text = code;
		    // The goods are read for txtSupplier.SelectedID, not for the id argument. On the Enter
		    // path SelectedID is assigned just before this call, so both match.
		    DataTable supplierGoods = RefrenceGoodToSupplierClass.GetAllGoods(txtSupplier.SelectedID);
		    // Clearing first keeps goods from the previously picked supplier out of the list.
		    // Values are copied field by field into rows from _dtSelectedGoods itself, so the
		    // table keeps its own four-column schema.
		    _dtSelectedGoods.Clear();
		    if (supplierGoods != null)
		    {
			    for (int i = 0; i < supplierGoods.Rows.Count; i++)
			    {
				    DataRow newRow = _dtSelectedGoods.NewRow();
				    newRow["GoodID"] = supplierGoods.Rows[i]["GoodID"];
				    newRow["GoodCode"] = supplierGoods.Rows[i]["GoodCode"];
				    newRow["GoodName"] = supplierGoods.Rows[i]["GoodName"];
				    newRow["GroupName"] = supplierGoods.Rows[i]["GroupName"];
				    _dtSelectedGoods.Rows.Add(newRow);
			    }
		    }
		    RefreshGrid(_dtSelectedGoods);
	    }

	    /// <summary>
	    /// DenyAdd and AllowAdd are mirror images: the supplier inputs and the goods controls are
	    /// never enabled together by these two methods.
	    /// </summary>
	    private void DenyAdd()
	    {
		    txtSupplier.Enabled = true;
		    nebSupplierCode.Enabled = true;
		    showGoodGroupsUserControl1.Enabled = false;
		    btnAddAllGoods.Enabled = false;
		    btnAddGood.Enabled = false;
		    btnRemoveGood.Enabled = false;
		    gridEXAllGoods.Enabled = false;
		    goodTextBoxUserControl1.Enabled = false;
	    }

	    private void AllowAdd()
	    {
		    txtSupplier.Enabled = false;
		    nebSupplierCode.Enabled = false;
		    showGoodGroupsUserControl1.Enabled = true;
		    btnAddAllGoods.Enabled = true;
		    btnAddGood.Enabled = true;
		    btnRemoveGood.Enabled = true;
		    gridEXAllGoods.Enabled = true;
		    goodTextBoxUserControl1.Enabled = true;
	    }

	    /// <summary>
	    /// Returns the form to its starting state: no supplier, empty list, goods controls disabled
	    /// and nothing unsaved.
	    /// </summary>
	    private void New()
	    {
		    if (!_saved && MyMessageBox.Show("تغییرات ذخیره نشده اند آیا مایل به ذخیره میباشید؟", "ذخیره", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
		    {
			    // RaiseSaveEvent can stop early on the permission check, a missing supplier or a
			    // No answer, leaving _saved false. New then returns, so unsaved goods are not
			    // thrown away.
			    toolbar1.RaiseSaveEvent();
			    if (!_saved)
			    {
				    return;
			    }
		    }
		    // Clearing SelectedID makes the Guid.Empty check in the save handler refuse a save
		    // until a new supplier is chosen.
		    txtSupplier.SelectedID = Guid.Empty;
		    txtSupplier.Text = nebSupplierCode.Text = string.Empty;
		    DenyAdd();
		    // A new table replaces the old one rather than clearing it.
		    CreateTable();
		    RefreshGrid(_dtSelectedGoods);
		    // The save button is disabled here, and the save handler is the only code in this form
		    // that sets it back to true.
		    toolbar1.SaveButtonEnabled = false;
		    _saved = true;
		    toolbar1.Mode = ToolbarMode.None;
	    }

	    /// <summary>
	    /// The column names are used literally by the Select filters and by the field-by-field copy
	    /// in txtSupplier_ItemSelected, so renaming a column here breaks both.
	    /// </summary>
	    private void CreateTable()
	    {
		    _dtSelectedGoods = new DataTable();
		    _dtSelectedGoods.Columns.Add("GoodID", typeof(Guid));
		    _dtSelectedGoods.Columns.Add("GoodCode", typeof(string));
		    _dtSelectedGoods.Columns.Add("GoodName", typeof(string));
		    _dtSelectedGoods.Columns.Add("GroupName", typeof(string));
	    }

	    /// <summary>
	    /// Called per good by the search box, the add button and the add-all button. Refreshing the
	    /// grid is left to the caller, so adding many goods re-binds the grid only once.
	    /// </summary>
	    private void AddGood(Good good)
	    {
		    // The table is rebuilt if it is missing or has no columns, so the lookup below always
		    // has a GoodID column.
		    if (_dtSelectedGoods == null || _dtSelectedGoods.Columns.Count == 0)
		    {
			    CreateTable();
		    }
		    if (good == null || good.GoodID == Guid.Empty || _dtSelectedGoods == null)
		    {
			    return;
		    }
		    // GoodID is the duplicate key, so each good appears once. Only an actual insertion
		    // marks the form as edited.
		    if (_dtSelectedGoods.Select("GoodID = '" + good.GoodID.ToString() + "'").Length == 0)
		    {
			    DataRow newRow = _dtSelectedGoods.NewRow();
			    newRow["GoodID"] = good.GoodID;
			    newRow["GoodCode"] = good.GoodCode;
			    newRow["GoodName"] = good.GoodName;
			    newRow["GroupName"] = good.Group.GroupName;
			    _dtSelectedGoods.Rows.Add(newRow);
			    toolbar1.Mode = ToolbarMode.Edit;
			    toolbar1.NewButtonEnabled = true;
			    _saved = false;
		    }
	    }

	    /// <summary>
	    /// Called after every change to _dtSelectedGoods, and also on refresh and supplier
	    /// selection, so the grid always reflects the current table.
	    /// </summary>
	    private void RefreshGrid(DataTable dt)
	    {
		    // An empty or missing table unbinds the grid and skips the column layout.
		    if (dt == null || dt.Rows.Count == 0)
		    {
			    gridEXSelectedGoods.MainGridEX.DataSource = null;
			    return;
		    }
		    gridEXSelectedGoods.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
		    gridEXSelectedGoods.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
		    gridEXSelectedGoods.SetDataSource(dt, true);
		    // The fixed layout (group, code, name at positions 1 to 3) applies only when no layout
		    // has already been set on the grid.
		    if (gridEXSelectedGoods.LayoutIsSet || gridEXSelectedGoods.MainGridEX.RootTable == null)
		    {
			    return;
		    }
		    GridEXTable rootTable = gridEXSelectedGoods.MainGridEX.RootTable;
		    foreach (GridEXColumn column in rootTable.Columns)
		    {
			    column.Visible = false;
		    }
		    string groupNameKey = Group.Fields.GroupName.ToString();
		    if (rootTable.Columns[groupNameKey] != null)
		    {
			    rootTable.Columns[groupNameKey].Caption = "گروه";
			    rootTable.Columns[groupNameKey].Visible = true;
			    rootTable.Columns[groupNameKey].Position = 1;
			    rootTable.Columns[groupNameKey].Width = 500;
		    }
		    string goodCodeKey = Good.Fields.GoodCode.ToString();
		    if (rootTable.Columns[goodCodeKey] != null)
		    {
			    rootTable.Columns[goodCodeKey].Caption = "کد کالا";
			    rootTable.Columns[goodCodeKey].Visible = true;
			    rootTable.Columns[goodCodeKey].Position = 2;
			    rootTable.Columns[goodCodeKey].Width = 500;
		    }
		    string goodNameKey = Good.Fields.GoodName.ToString();
		    if (rootTable.Columns[goodNameKey] != null)
		    {
			    rootTable.Columns[goodNameKey].Caption = "نام کالا";
			    rootTable.Columns[goodNameKey].Visible = true;
			    rootTable.Columns[goodNameKey].Position = 3;
			    rootTable.Columns[goodNameKey].Width = 500;
		    }
		    // With ColumnAutoResize on, the equal widths of 500 act as proportions, so the three
		    // visible columns share the grid width evenly.
		    gridEXSelectedGoods.MainGridEX.ColumnAutoResize = true;
	    }

	    /// <summary>
	    /// Disposes the shared instance and clears the static reference, so the next call to
	    /// Constructor builds a new form instead of returning a disposed one.
	    /// </summary>
	    protected override void OnClosed(EventArgs e)
	    {
		    if (_refrenceGoodToSupplierInstance != null)
		    {
			    _refrenceGoodToSupplierInstance.Dispose(true);
		    }
		    _refrenceGoodToSupplierInstance = null;
		    base.OnClosed(e);
	    }

	    /// <summary>
	    /// Disposes the container first when disposing is true, then lets the base form release its
	    /// controls.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
		    if (disposing && components != null)
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }

	    /// <summary>
	    /// Lays out the group tree docked on the right with a splitter, a toolbar on top, the
	    /// supplier code and name inputs, the good search box, and a three-column table. The table
	    /// holds the group's goods on one side, a fixed 100-pixel column of add and remove buttons
	    /// in the middle, and the selected goods on the other side. Every event handler except the
	    /// tree's AfterSelect is wired here.
	    /// </summary>
	    private void InitializeComponent()
	    {
		    ComponentResourceManager resources = new ComponentResourceManager(typeof(RefrenceGoodToSupplierForm));
		    showGoodGroupsUserControl1 = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
		    splitter1 = new Splitter();
		    label2 = new Label();
		    label1 = new Label();
		    gridEXAllGoods = new GridEX();
		    nebSupplierCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
		    label100 = new Label();
		    tableLayoutPanel1 = new TableLayoutPanel();
		    panel2 = new Panel();
		    panel3 = new Panel();
		    gridEXSelectedGoods = new ExtendedGridEX.GridEXView();
		    panel4 = new Panel();
		    btnRemoveGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
		    btnAddGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
		    btnAddAllGoods = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
		    toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
		    goodTextBoxUserControl1 = new GoodTextBoxUserControl();
		    txtSupplier = new ListTextBoxUserControl();
		    ((ISupportInitialize)gridEXAllGoods).BeginInit();
		    tableLayoutPanel1.SuspendLayout();
		    panel2.SuspendLayout();
		    panel3.SuspendLayout();
		    panel4.SuspendLayout();
		    SuspendLayout();
		    //
		    // showGoodGroupsUserControl1
		    //
		    showGoodGroupsUserControl1.AllowDragItems = true;
		    showGoodGroupsUserControl1.AllowDrop = true;
		    showGoodGroupsUserControl1.AllowSelectLeve = true;
		    showGoodGroupsUserControl1.BackColor = Color.FromArgb(213, 228, 242);
		    showGoodGroupsUserControl1.DataSource = null;
		    showGoodGroupsUserControl1.Dock = DockStyle.Right;
		    showGoodGroupsUserControl1.Enabled = false;
		    showGoodGroupsUserControl1.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 178);
		    showGoodGroupsUserControl1.Location = new Point(735, 0);
		    showGoodGroupsUserControl1.Name = "showGoodGroupsUserControl1";
		    showGoodGroupsUserControl1.RightToLeft = RightToLeft.Yes;
		    showGoodGroupsUserControl1.SelectChildsAfterChecked = true;
		    showGoodGroupsUserControl1.SelectedGroup = null;
		    showGoodGroupsUserControl1.SelectedGroups = null;
		    showGoodGroupsUserControl1.SelectedNode = null;
		    showGoodGroupsUserControl1.ShowAllGroups = false;
		    showGoodGroupsUserControl1.ShowClasses = false;
		    showGoodGroupsUserControl1.ShowExcelButton = false;
		    showGoodGroupsUserControl1.Size = new Size(253, 507);
		    showGoodGroupsUserControl1.TabIndex = 0;
		    //
		    // splitter1
		    //
		    splitter1.BackColor = Color.Silver;
		    splitter1.Dock = DockStyle.Right;
		    splitter1.Location = new Point(732, 0);
		    splitter1.Name = "splitter1";
		    splitter1.Size = new Size(3, 507);
		    splitter1.TabIndex = 233;
		    splitter1.TabStop = false;
		    //
		    // label2
		    //
		    label2.BackColor = Color.Blue;
		    label2.Dock = DockStyle.Top;
		    label2.ForeColor = Color.White;
		    label2.Location = new Point(0, 0);
		    label2.Name = "label2";
		    label2.Size = new Size(310, 25);
		    label2.TabIndex = 4;
		    label2.Text = "کالاهای انتخاب شده";
		    label2.TextAlign = ContentAlignment.MiddleCenter;
		    //
		    // label1
		    //
		    label1.BackColor = Color.Blue;
		    label1.Dock = DockStyle.Top;
		    label1.ForeColor = Color.White;
		    label1.Location = new Point(0, 0);
		    label1.Name = "label1";
		    label1.Size = new Size(310, 25);
		    label1.TabIndex = 4;
		    label1.Text = "کالاهای گروه ";
		    label1.TextAlign = ContentAlignment.MiddleCenter;
		    //
		    // gridEXAllGoods
		    //
		    gridEXAllGoods.AllowEdit = InheritableBoolean.False;
		    gridEXAllGoods.AlternatingColors = true;
		    gridEXAllGoods.ColumnAutoResize = true;
		    gridEXAllGoods.Dock = DockStyle.Fill;
		    gridEXAllGoods.Enabled = false;
		    gridEXAllGoods.FocusCellFormatStyle.BackColor = Color.FromArgb(174, 196, 232);
		    gridEXAllGoods.GroupByBoxVisible = false;
		    gridEXAllGoods.Location = new Point(0, 25);
		    gridEXAllGoods.Name = "gridEXAllGoods";
		    gridEXAllGoods.Size = new Size(310, 320);
		    gridEXAllGoods.TabIndex = 0;
		    gridEXAllGoods.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
		    gridEXAllGoods.RowDoubleClick += new RowActionEventHandler(gridEXAllGoods_RowDoubleClick);
		    //
		    // nebSupplierCode
		    //
		    nebSupplierCode.AllowDot = false;
		    nebSupplierCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		    nebSupplierCode.IsForce = false;
		    nebSupplierCode.IsNumber = true;
		    nebSupplierCode.IsPhone = false;
		    nebSupplierCode.Location = new Point(548, 58);
		    nebSupplierCode.MaxLength = 28;
		    nebSupplierCode.Name = "nebSupplierCode";
		    nebSupplierCode.Property = null;
		    nebSupplierCode.RaiseEvent = true;
		    nebSupplierCode.RightToLeft = RightToLeft.Yes;
		    nebSupplierCode.Size = new Size(69, 21);
		    nebSupplierCode.TabIndex = 286;
		    nebSupplierCode.Text = "0";
		    nebSupplierCode.TextAlign = HorizontalAlignment.Right;
		    nebSupplierCode.Value = 0m;
		    nebSupplierCode.KeyPress += new KeyPressEventHandler(nebSupplierCode_KeyPress);
		    //
		    // label100
		    //
		    label100.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		    label100.AutoSize = true;
		    label100.BackColor = Color.Transparent;
		    label100.ForeColor = Color.Navy;
		    label100.Location = new Point(617, 57);
		    label100.MinimumSize = new Size(0, 20);
		    label100.Name = "label100";
		    label100.Size = new Size(93, 20);
		    label100.TabIndex = 287;
		    label100.Text = "تامین کننده کد/نام:";
		    label100.TextAlign = ContentAlignment.MiddleLeft;
		    //
		    // tableLayoutPanel1
		    //
		    tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		    tableLayoutPanel1.ColumnCount = 3;
		    tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		    tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
		    tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		    tableLayoutPanel1.Controls.Add(panel2, 0, 0);
		    tableLayoutPanel1.Controls.Add(panel3, 2, 0);
		    tableLayoutPanel1.Controls.Add(panel4, 1, 0);
		    tableLayoutPanel1.Location = new Point(0, 156);
		    tableLayoutPanel1.Name = "tableLayoutPanel1";
		    tableLayoutPanel1.RowCount = 1;
		    tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		    tableLayoutPanel1.Size = new Size(732, 351);
		    tableLayoutPanel1.TabIndex = 237;
		    //
		    // panel2
		    //
		    panel2.Controls.Add(gridEXAllGoods);
		    panel2.Controls.Add(label1);
		    panel2.Dock = DockStyle.Fill;
		    panel2.Location = new Point(419, 3);
		    panel2.Name = "panel2";
		    panel2.Size = new Size(310, 345);
		    panel2.TabIndex = 0;
		    //
		    // panel3
		    //
		    panel3.Controls.Add(gridEXSelectedGoods);
		    panel3.Controls.Add(label2);
		    panel3.Dock = DockStyle.Fill;
		    panel3.Location = new Point(3, 3);
		    panel3.Name = "panel3";
		    panel3.Size = new Size(310, 345);
		    panel3.TabIndex = 1;
		    //
		    // gridEXSelectedGoods
		    //
		    gridEXSelectedGoods.AllowDelete = InheritableBoolean.False;
		    gridEXSelectedGoods.AllowEdit = InheritableBoolean.False;
		    gridEXSelectedGoods.BackColor = SystemColors.Window;
		    gridEXSelectedGoods.ConvertDateTimeInShow = false;
		    gridEXSelectedGoods.Dock = DockStyle.Fill;
		    gridEXSelectedGoods.FilterEditorVisible = false;
		    gridEXSelectedGoods.FilterMode = Janus.Windows.GridEX.FilterMode.None;
		    gridEXSelectedGoods.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		    gridEXSelectedGoods.GroupByBoxVisible = true;
		    gridEXSelectedGoods.GroupTotal = GroupTotals.Always;
		    gridEXSelectedGoods.HideColumnsWhenGrouped = InheritableBoolean.True;
		    gridEXSelectedGoods.keyinfo = null;
		    gridEXSelectedGoods.KeyLayoutGridex = Guid.Empty;
		    gridEXSelectedGoods.LayoutIsSet = false;
		    gridEXSelectedGoods.Location = new Point(0, 25);
		    gridEXSelectedGoods.Name = "gridEXSelectedGoods";
		    gridEXSelectedGoods.PageFooterCenterText = "";
		    gridEXSelectedGoods.PageHeaderCenterText = "";
		    gridEXSelectedGoods.PageHeaderLeftText = "";
		    gridEXSelectedGoods.PageHeaderRightText = "";
		    gridEXSelectedGoods.PrintCount = 1;
		    gridEXSelectedGoods.PrintDateTime = false;
		    gridEXSelectedGoods.PrinterSetting = (System.Drawing.Printing.PrinterSettings)resources.GetObject("gridEXSelectedGoods.PrinterSetting");
		    gridEXSelectedGoods.PrintLogoLocation = new Point(10, 10);
		    gridEXSelectedGoods.PrintLogoPic = null;
		    gridEXSelectedGoods.PrintLogoPicSize = new Size(40, 40);
		    gridEXSelectedGoods.PrintPageNumber = true;
		    gridEXSelectedGoods.SetLayoutAuto = true;
		    gridEXSelectedGoods.ShowBuiltInRowNumberChildColumn = true;
		    gridEXSelectedGoods.ShowBuiltInRowNumberColumn = true;
		    gridEXSelectedGoods.ShowTimeInDateTimeColumns = false;
		    gridEXSelectedGoods.Size = new Size(310, 320);
		    gridEXSelectedGoods.TabIndex = 0;
		    gridEXSelectedGoods.TagForm = Guid.Empty;
		    gridEXSelectedGoods.TotalRow = InheritableBoolean.True;
		    //
		    // panel4
		    //
		    panel4.Controls.Add(btnRemoveGood);
		    panel4.Controls.Add(btnAddGood);
		    panel4.Controls.Add(btnAddAllGoods);
		    panel4.Dock = DockStyle.Fill;
		    panel4.Location = new Point(319, 3);
		    panel4.Name = "panel4";
		    panel4.Size = new Size(94, 345);
		    panel4.TabIndex = 0;
		    //
		    // btnRemoveGood
		    //
		    btnRemoveGood.Anchor = AnchorStyles.Top;
		    btnRemoveGood.Enabled = false;
		    btnRemoveGood.Image = ValvoTo.Properties.Resources.Delete;
		    btnRemoveGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
		    btnRemoveGood.ImageSize = new Size(26, 26);
		    btnRemoveGood.Location = new Point(7, 203);
		    btnRemoveGood.Name = "btnRemoveGood";
		    btnRemoveGood.Size = new Size(80, 41);
		    btnRemoveGood.TabIndex = 2;
		    btnRemoveGood.ToolTipText = "حذف کالای انتخاب شده";
		    btnRemoveGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
		    btnRemoveGood.Click += new EventHandler(btnRemoveGood_Click);
		    //
		    // btnAddGood
		    //
		    btnAddGood.Anchor = AnchorStyles.Top;
		    btnAddGood.Enabled = false;
		    btnAddGood.Image = ValvoTo.Properties.Resources.PreviouseSmall;
		    btnAddGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
		    btnAddGood.ImageSize = new Size(50, 32);
		    btnAddGood.Location = new Point(7, 156);
		    btnAddGood.Name = "btnAddGood";
		    btnAddGood.Size = new Size(80, 41);
		    btnAddGood.TabIndex = 1;
		    btnAddGood.ToolTipText = "اضافه کردن کالای انتخال شده";
		    btnAddGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
		    btnAddGood.Click += new EventHandler(btnAddGood_Click);
		    //
		    // btnAddAllGoods
		    //
		    btnAddAllGoods.Anchor = AnchorStyles.Top;
		    btnAddAllGoods.Enabled = false;
		    btnAddAllGoods.Image = ValvoTo.Properties.Resources.AddRange;
		    btnAddAllGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
		    btnAddAllGoods.ImageSize = new Size(40, 24);
		    btnAddAllGoods.Location = new Point(7, 109);
		    btnAddAllGoods.Name = "btnAddAllGoods";
		    btnAddAllGoods.Size = new Size(80, 41);
		    btnAddAllGoods.TabIndex = 0;
		    btnAddAllGoods.ToolTipText = "اضافه کردن همه کالاها";
		    btnAddAllGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
		    btnAddAllGoods.Click += new EventHandler(btnAddAllGoods_Click);
		    //
		    // toolbar1
		    //
		    toolbar1.AllowExit = false;
		    toolbar1.BackColor = Color.FromArgb(213, 228, 242);
		    toolbar1.BackgroundImage = (Image)resources.GetObject("toolbar1.BackgroundImage");
		    toolbar1.BackgroundImageLayout = ImageLayout.Stretch;
		    toolbar1.CancelButtonEnabled = false;
		    toolbar1.CancelButtonVisible = false;
		    toolbar1.DeleteButtonEnabled = true;
		    toolbar1.DeleteButtonVisible = false;
		    toolbar1.Dock = DockStyle.Top;
		    toolbar1.EditButtonEnabled = true;
		    toolbar1.EditButtonVisible = false;
		    toolbar1.ExitButtonVisible = true;
		    toolbar1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
		    toolbar1.FullScreenButtonVisible = true;
		    toolbar1.HelpButtonVisible = true;
		    toolbar1.Location = new Point(0, 0);
		    toolbar1.Mode = ToolbarMode.None;
		    toolbar1.Name = "toolbar1";
		    toolbar1.NewButtonEnabled = true;
		    toolbar1.NewButtonVisible = true;
		    toolbar1.PrintButtonVisible = false;
		    toolbar1.PrintToolTipText = "چاپ";
		    toolbar1.RaiseLoadEvent = true;
		    toolbar1.RefreshButtonEnabled = true;
		    toolbar1.RefreshButtonVisible = true;
		    toolbar1.RightToLeft = RightToLeft.Yes;
		    toolbar1.SaveAndPrintButtonEnabled = false;
		    toolbar1.SaveAndPrintButtonVisible = false;
		    toolbar1.SaveButtonEnabled = true;
		    toolbar1.SaveButtonVisible = true;
		    toolbar1.SearchButtonVisible = false;
		    toolbar1.SettingsButtonVisible = false;
		    toolbar1.ShortCutButtonVisible = true;
		    toolbar1.ShowPanelButtonVisible = false;
		    toolbar1.Size = new Size(732, 37);
		    toolbar1.TabIndex = 1;
		    toolbar1.NewButtonClick += new NewEventHandler(toolbar1_NewButtonClick);
		    toolbar1.SaveButtonClick += new SaveEventHandler(toolbarUserControl1_SaveButtonClick);
		    toolbar1.RefreshButtonClick += new UserControls.Global.RefreshEventHandler(toolbarUserControl1_RefreshButtonClick);
		    toolbar1.ExitButtonClick += new ExitEventHandler(toolbarUserControl1_ExitButtonClick);
		    toolbar1.HelpButtonClick += new UserControls.Global.HelpEventHandler(toolbarUserControl1_HelpButtonClick);
		    //
		    // goodTextBoxUserControl1
		    //
		    goodTextBoxUserControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		    goodTextBoxUserControl1.BackColor = Color.Transparent;
		    goodTextBoxUserControl1.Count = 1m;
		    goodTextBoxUserControl1.Enabled = false;
		    goodTextBoxUserControl1.EnabledSearchButton = true;
		    goodTextBoxUserControl1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
		    goodTextBoxUserControl1.IsSaleForm = false;
		    goodTextBoxUserControl1.Location = new Point(12, 85);
		    goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
		    goodTextBoxUserControl1.RightToLeft = RightToLeft.Yes;
		    goodTextBoxUserControl1.SearchChattelsGood = false;
		    goodTextBoxUserControl1.SelectedGood = null;
		    goodTextBoxUserControl1.ShortName = false;
		    goodTextBoxUserControl1.ShowGoodsList = true;
		    goodTextBoxUserControl1.Size = new Size(686, 60);
		    goodTextBoxUserControl1.TabIndex = 238;
		    goodTextBoxUserControl1.GoodSelected += new GoodSelectedEventHandler(goodTextBoxUserControl1_GoodSelected);
		    //
		    // txtSupplier
		    //
		    txtSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		    txtSupplier.BackColor = Color.Transparent;
		    txtSupplier.CheckActivity = true;
		    txtSupplier.FindMoreThanOne = false;
		    txtSupplier.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
		    txtSupplier.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
		    txtSupplier.Location = new Point(222, 58);
		    txtSupplier.Name = "txtSupplier";
		    txtSupplier.RaiseEvent = false;
		    txtSupplier.RightToLeft = RightToLeft.Yes;
		    txtSupplier.SearchAnotherSupplier = false;
		    txtSupplier.SearchPersonel = false;
		    txtSupplier.SelectedID = Guid.Empty;
		    txtSupplier.Size = new Size(326, 26);
		    txtSupplier.TabIndex = 239;
		    txtSupplier.ItemSelected += new ItemSelectedEventHandler(txtSupplier_ItemSelected);
		    //
		    // RefrenceGoodToSupplierForm
		    //
		    AutoScaleDimensions = new SizeF(6f, 13f);
		    AutoScaleMode = AutoScaleMode.Font;
		    ClientSize = new Size(988, 507);
		    Controls.Add(txtSupplier);
		    Controls.Add(goodTextBoxUserControl1);
		    Controls.Add(tableLayoutPanel1);
		    Controls.Add(nebSupplierCode);
		    Controls.Add(label100);
		    Controls.Add(toolbar1);
		    Controls.Add(splitter1);
		    Controls.Add(showGoodGroupsUserControl1);
		    KeyPreview = true;
		    Name = "RefrenceGoodToSupplierForm";
		    Text = "لیست کالاهای مربوط به تامین کننده";
		    FormClosing += new FormClosingEventHandler(RefrenceGoodToSupplier_FormClosing);
		    Load += new EventHandler(RefrenceGoodToSupplier_Load);
		    ((ISupportInitialize)gridEXAllGoods).EndInit();
		    tableLayoutPanel1.ResumeLayout(false);
		    panel2.ResumeLayout(false);
		    panel3.ResumeLayout(false);
		    panel4.ResumeLayout(false);
		    ResumeLayout(false);
		    PerformLayout();
	    }
    }
}
