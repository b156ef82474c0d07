/*
 * Runs a form that moves goods from one warehouse to another. The user presses New, picks a good,
 * and the source-store list is then filled with only the stores that hold that good, each with its
 * stock. Each add is checked by AllowAdd and appended to a local DataTable that the grid shows.
 * Save groups the rows by source and destination pair and writes one header document per pair,
 * with its detail lines. It can then print the saved headers. A static field keeps a single open
 * instance, which OnClosed clears.
 */
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Store;
using ValvoTo.UserControls.Global;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Engin;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Store;

/// <summary>
/// Moves goods between warehouses. Rows are collected in a local table and written on save as one
/// transfer document per source/destination pair.
/// </summary>
public class StoreToStoreForm : BaseInfoForInheritForm
{
    /// <summary>
    /// The one live form, or null. Constructor sets it and OnClosed resets it, so a form reopened
    /// after closing is a new object.
    /// </summary>
    private static StoreToStoreForm _storeToStoreFormInstance;

    /// <summary>
    /// Pending transfer rows. It stays null until DoNew first runs, and every later DoNew replaces
    /// it with an empty table that has the same columns. The grid, the duplicate check and Save all
    /// read it.
    /// </summary>
    private DataTable _dtTransferGoods;

    private IContainer components;

    private UserControls.Engin.MyTextBoxUserControl txtDescription;

    private Label label3;

    private UserControls.Engin.MyComboBoxUserControl cmbDStore;

    private Label label2;

    private Label lblNotPermissionForUsers;

    private Label label5;

    private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccDate;

    private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;

    private UserControls.Engin.MyJanusButtonUserControl btnDelete;

    private UserControls.Engin.MyJanusButtonUserControl btnAdd;

    private UserControls.Engin.MyNumberEditBoxUserControl nebDCount;

    private Label label6;

    private UserControls.Engin.MyNumberEditBoxUserControl nebSCount;

    private Label label4;

    private UserControls.Engin.MyComboBoxUserControl cmbSStore;

    private Label label1;

    private UserControls.Engin.MyNumberEditBoxUserControl nebCount;

    private Label label7;

    private UserControls.Engin.MyCheckedBoxUserControl chkEnter;

    /// <summary>
    /// Gate for both store-list SelectedIndexChanged handlers. Only AfterSelectGood sets it to
    /// false, while the source list is being rebound, and its finally block sets it back to true.
    /// </summary>
    private bool _bRaiseEvents = true;

    /// <summary>
    /// Boxed Guid IDs of the headers written by the most recent Save. DoPrint reads them. Save
    /// clears the list at its start, but DoNew does not, so the IDs outlive the reset that follows
    /// a save.
    /// </summary>
    private ArrayList _headerIDsForPrint = new ArrayList();

    public StoreToStoreForm()
    {
        InitializeComponent();
        // InitializeComponent turns these two toolbar buttons on, so they are hidden after it
        // runs. Rows are removed with btnDelete, and saved documents are not edited here.
        toolbar1.EditButtonVisible = false;
        toolbar1.DeleteButtonVisible = false;
        // Hooked up in code, not in InitializeComponent, so that clicks on the ShowProps link
        // column reach MainGridEX_LinkClicked.
        extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
        nebCount.Value = 1m;
    }

    /// <summary>
    /// Only one instance exists at a time. A second call brings the open form to the front instead
    /// of building a new one. The caller still has to show it.
    /// </summary>
    public static StoreToStoreForm Constructor()
    {
        if (_storeToStoreFormInstance == null)
        {
            _storeToStoreFormInstance = new StoreToStoreForm();
        }
        else
        {
            _storeToStoreFormInstance.Activate();
        }
        return _storeToStoreFormInstance;
    }

    private void StoreToStoreForm_Load(object sender, EventArgs e)
    {
        // Load sets the date and binds the destination list only. The goods table and the input
        // panel wait for New.
        pccDate.CurrentDate = DateTime.Now;
        RefreshStores();
    }

    private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
    {
        pccDate.CurrentDate = DateTime.Now;
        // Refresh rebinds the stores and the grid but keeps the pending rows, because
        // _dtTransferGoods is not touched here.
        RefreshStores();
        RefreshGrid();
        toolbar1.Mode = toolbar1.Mode;
    }

    private void toolbar1_NewButtonClick(object obj, EventArgs e)
    {
        // The mode is set before DoNew. DoNew enables the input panel and swaps in an empty table,
        // and it does not ask about rows already in the list.
        toolbar1.Mode = ToolbarMode.New;
        DoNew();
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
        // Validation comes first, so a good, both stores as Guids and a quantity within stock are
        // all known before any row is built.
        if (AllowAdd())
        {
            // A row is keyed by good, source and destination. A repeat is refused rather than
            // merged, so its quantity must be removed and re-added to change it.
            if (_dtTransferGoods.Select("GoodID = '" + goodTextBoxUserControl1.SelectedGood.GoodID.ToString() + "' AND SStore = '" + ((Guid)cmbSStore.SelectedValue).ToString() + "' AND DStore = '" + ((Guid)cmbDStore.SelectedValue).ToString() + "'").Length == 0)
            {
                // Store names are copied from the combo text at add time, so the grid shows names
                // without a lookup later.
                DataRow dataRow = _dtTransferGoods.NewRow();
                dataRow["GroupID"] = goodTextBoxUserControl1.SelectedGood.GroupID;
                dataRow["GoodID"] = goodTextBoxUserControl1.SelectedGood.GoodID;
                dataRow["GoodName"] = goodTextBoxUserControl1.SelectedGood.GoodName;
                dataRow["GoodCode"] = goodTextBoxUserControl1.SelectedGood.GoodCode;
                dataRow["Count"] = nebCount.Value;
                dataRow["SStore"] = (Guid)cmbSStore.SelectedValue;
                dataRow["SStoreName"] = cmbSStore.Text;
                dataRow["DStore"] = (Guid)cmbDStore.SelectedValue;
                dataRow["DStoreName"] = cmbDStore.Text;
                // Every row carries the same caption text. RefreshGrid turns this column into a
                // link.
                dataRow["ShowProps"] = "نمایش ویژگی ها";
                _dtTransferGoods.Rows.Add(dataRow);
            }
            else
            {
                // The grid is redrawn before the warning, and nothing is added.
                RefreshGrid();
                MyMessageBox.Show("این کالا با انبار مبدا و مقصد مشابه قبلا به لیست اضافه شده است", "کالای مشابه", MyMessageBoxIcon.Exclamation);
                return;
            }
            RefreshGrid();
            // Once a row is in the list, the toolbar switches to Edit mode.
            toolbar1.Mode = ToolbarMode.Edit;
            goodTextBoxUserControl1.Text = string.Empty;
            // Clearing the source list forces a new good to be picked before the next add. The
            // destination is left as chosen for the following rows.
            cmbSStore.DataSource = null;
            // The quantity goes back to 1 and focus returns to the good box, ready for the next
            // row.
            nebCount.Value = 1m;
            goodTextBoxUserControl1.Focus();
        }
    }

    private void RefreshGrid()
    {
        // Printer and date-display settings are read again from the global settings on each
        // refresh, so changes made elsewhere are picked up.
        extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
        extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
        // The ID columns stay in the table for Select filters and deletes but are hidden. Shown
        // columns are placed left to right in the order below.
        extendedGridEXView1.SetDataSource(_dtTransferGoods, true);
        if (extendedGridEXView1.MainGridEX.RootTable != null)
        {
            // The position only advances for a column that exists. If a column is missing, the
            // ones after it move up and leave no gap.
            int position = 0;
            extendedGridEXView1.MainGridEX.RootTable.Columns["GroupID"].Visible = false;
            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodID"].Visible = false;
            extendedGridEXView1.MainGridEX.RootTable.Columns["SStore"].Visible = false;
            extendedGridEXView1.MainGridEX.RootTable.Columns["DStore"].Visible = false;
            if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = position;
                position++;
            }
            if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = position;
                position++;
            }
            if (extendedGridEXView1.MainGridEX.RootTable.Columns["Count"] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Caption = "تعداد";
                extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Position = position;
                position++;
            }
            if (extendedGridEXView1.MainGridEX.RootTable.Columns["SStoreName"] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns["SStoreName"].Caption = "انبار مبدا";
                extendedGridEXView1.MainGridEX.RootTable.Columns["SStoreName"].Position = position;
                position++;
            }
            if (extendedGridEXView1.MainGridEX.RootTable.Columns["DStoreName"] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns["DStoreName"].Caption = "انبار مقصد";
                extendedGridEXView1.MainGridEX.RootTable.Columns["DStoreName"].Position = position;
                position++;
            }
            if (extendedGridEXView1.MainGridEX.RootTable.Columns["ShowProps"] != null)
            {
                extendedGridEXView1.MainGridEX.RootTable.Columns["ShowProps"].Caption = "نمایش ویژگی ها";
                extendedGridEXView1.MainGridEX.RootTable.Columns["ShowProps"].Position = position;
                // The link column opens the good's edit form through MainGridEX_LinkClicked.
                extendedGridEXView1.MainGridEX.RootTable.Columns["ShowProps"].ColumnType = Janus.Windows.GridEX.ColumnType.Link;
                position++;
            }
        }
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        try
        {
            // The checks run left to right. The confirmation dialog appears only when the current
            // row is a data record and the GoodID column exists.
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record && extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null && MyMessageBox.Show("از حذف این رکورد اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The key is read from the hidden cells. These exist in the grid because
                // RefreshGrid hides the ID columns rather than dropping them.
                Guid goodID = (Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value;
                Guid sourceStoreID = (Guid)extendedGridEXView1.CurrentRow.Cells["SStore"].Value;
                Guid destinationStoreID = (Guid)extendedGridEXView1.CurrentRow.Cells["DStore"].Value;
                // At most one row matches, because btnAdd_Click refuses duplicates of this key.
                DataRow[] matchingRows = _dtTransferGoods.Select("GoodID = '" + goodID.ToString() + "' AND SStore = '" + sourceStoreID.ToString() + "' AND DStore = '" + destinationStoreID.ToString() + "'");
                if (matchingRows.Length != 0)
                {
                    _dtTransferGoods.Rows.Remove(matchingRows[0]);
                    RefreshGrid();
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception from reading the cells or removing the row is shown as an error
            // message and is not rethrown.
            MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Hand);
        }
    }

    private void toolbar1_SaveButtonClick(object obj, EventArgs e)
    {
        // Both save buttons go through Save. The flag only decides whether DoPrint runs or the
        // toolbar goes to Saved mode.
        Save(print: false);
    }

    private void toolbar1_SaveAndPrintButtonClick(object obj, EventArgs e)
    {
        Save(print: true);
    }

    private void toolbar1_CancelButtonClick(object obj, EventArgs e)
    {
        // With an empty list there is nothing to lose, so the current mode is applied again
        // without a prompt.
        if (_dtTransferGoods.Rows.Count > 0)
        {
            // Yes goes through the toolbar's save event rather than calling Save directly. No
            // drops the unsaved list and starts a new document.
            DialogResult dialogResult = MyMessageBox.Show("سند ذخیره نشده است آیا مایل به ذخیره آن میباشید؟", "ذخیره سند", MyMessageBoxButton.NoCancelYes, MyMessageBoxIcon.Question);
            if (dialogResult == DialogResult.No)
            {
                toolbar1.Mode = ToolbarMode.None;
                DoNew();
            }
            if (dialogResult == DialogResult.Yes)
            {
                toolbar1.RaiseSaveEvent();
            }
            if (dialogResult == DialogResult.Cancel)
            {
                // Cancel keeps the list and the current mode.
                toolbar1.Mode = toolbar1.Mode;
            }
        }
        else
        {
            toolbar1.Mode = toolbar1.Mode;
        }
    }

    private void toolbar1_HelpButtonClick(object obj, EventArgs e)
    {
    }

    private void toolbar1_PrintButtonClick(object obj, EventArgs e)
    {
    }

    private void goodTextBoxUserControl1_GoodSelected(Good good)
    {
        // The source list is rebound to the stores that hold this good before focus moves to it.
        AfterSelectGood(good);
        cmbSStore.Focus();
        // With auto-add on, the row uses the source store the list selected after binding and the
        // current quantity.
        if (chkEnter.Checked)
        {
            // PerformClick runs btnAdd_Click in full, so AllowAdd still checks the row and shows
            // its messages.
            btnAdd.PerformClick();
        }
    }

    private void cmbSStore_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Stock is reset to 0 before the mute check, so while events are muted the shown stock is
        // 0 and AllowAdd rejects any positive quantity.
        nebSCount.Value = 0m;
        if (!_bRaiseEvents)
        {
            return;
        }
        // SelectedItem is a DataRowView from the table that AfterSelectGood bound. Its Count value
        // is copied as text into the stock box.
        if (cmbSStore.SelectedItem != null)
        {
            DataRowView dataRowView = (DataRowView)cmbSStore.SelectedItem;
            // The column check covers a bound table that has no Count column. In that case the
            // stock stays at the 0 set above.
            if (dataRowView != null && dataRowView.Row.Table.Columns["Count"] != null)
            {
                object obj = dataRowView.Row["Count"];
                if (obj != null)
                {
                    nebSCount.Text = obj.ToString();
                }
            }
        }
    }

    private void cmbDStore_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Destination stock is shown only; AllowAdd does not check it.
        nebDCount.Value = 0m;
        if (!_bRaiseEvents)
        {
            return;
        }
        // Only a Guid value is looked up; any other value leaves the display at 0.
        if (goodTextBoxUserControl1.SelectedGood != null && cmbDStore.SelectedValue is Guid)
        {
            // This overload takes a good ID and a store ID, and its result goes straight into the
            // number box.
            nebDCount.Value = Good.GetStoreCount(goodTextBoxUserControl1.SelectedGood.GoodID, (Guid)cmbDStore.SelectedValue);
        }
    }

    private void MainGridEX_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
    {
        try
        {
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record && extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
            {
                // Errors while loading or editing the good are swallowed, so a failed link click
                // does nothing.
                UpdateGoodForm updateGoodForm = new UpdateGoodForm(Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), preSaleFinder: false);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here by hand. Nothing in the list is reloaded after the edit.
                updateGoodForm.ShowDialog();
                updateGoodForm.Dispose();
            }
        }
        catch
        {
        }
    }

    private void nebCount_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter in the quantity box acts as a click on Add.
        if (e.KeyChar == '\r')
        {
            btnAdd.PerformClick();
        }
    }

    private void toolbar1_ExitButtonClick(object obj, EventArgs e)
    {
        // With no pending rows, the mode drops to None before closing.
        if (_dtTransferGoods == null || _dtTransferGoods.Rows.Count == 0)
        {
            toolbar1.Mode = ToolbarMode.None;
        }
        // Close raises FormClosing, and that handler decides whether the form really closes.
        Close();
    }

    private void StoreToStoreForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // The mode is set to None before the toolbar's exit check is read.
        toolbar1.Mode = ToolbarMode.None;
        if (!toolbar1.AllowExit)
        {
            // The exit event is raised only when the toolbar does not yet allow exit. It gets the
            // close reason so it can change AllowExit before the next line reads it.
            toolbar1.RaiseExitEvent(e.CloseReason);
        }
        // Closing is cancelled whenever the toolbar does not allow exit.
        e.Cancel = !toolbar1.AllowExit;
    }

    /// <summary>
    /// The controls panel starts disabled and is enabled only here, so the goods table always
    /// exists before anything can be added. The column names here are the ones that btnAdd_Click,
    /// RefreshGrid and Save read.
    /// </summary>
    private void DoNew()
    {
        pnlControls.Enabled = true;
        _dtTransferGoods = new DataTable();
        _dtTransferGoods.Columns.Add("GroupID", typeof(Guid));
        _dtTransferGoods.Columns.Add("GoodID", typeof(Guid));
        _dtTransferGoods.Columns.Add("GoodName", typeof(string));
        _dtTransferGoods.Columns.Add("GoodCode", typeof(string));
        _dtTransferGoods.Columns.Add("Count", typeof(decimal));
        _dtTransferGoods.Columns.Add("SStore", typeof(Guid));
        _dtTransferGoods.Columns.Add("SStoreName", typeof(string));
        _dtTransferGoods.Columns.Add("DStore", typeof(Guid));
        _dtTransferGoods.Columns.Add("DStoreName", typeof(string));
        _dtTransferGoods.Columns.Add("ShowProps", typeof(string));
        pccDate.CurrentDate = DateTime.Now;
        txtDescription.Text = string.Empty;
        // All three number boxes go to 1. The stock boxes keep that value until the next store
        // selection change resets them.
        nebDCount.Value = nebSCount.Value = nebCount.Value = 1m;
        goodTextBoxUserControl1.Text = string.Empty;
        // The grid stays empty until the next RefreshGrid binds the new table.
        extendedGridEXView1.MainGridEX.DataSource = null;
    }

    private void RefreshStores()
    {
        // Active stores only, with the waste store left out.
        cmbDStore.DataSource = StoreClass.GetAllStores(loadWasteStore: false, checkActivity: true);
        cmbDStore.DisplayMember = StoreClass.Fields.StoreName.ToString();
        cmbDStore.ValueMember = StoreClass.Fields.StoreID.ToString();
        // The handler is called directly so the destination stock display is worked out again
        // after the rebind.
        cmbDStore_SelectedIndexChanged(new object(), new EventArgs());
    }

    /// <summary>
    /// Rebinding the source-store list raises SelectedIndexChanged. Events are muted during the
    /// rebind and the two handlers are then called once by hand. The finally block re-enables
    /// events even on a null good or an exception.
    /// </summary>
    private void AfterSelectGood(Good good)
    {
        try
        {
            _bRaiseEvents = false;
            // The source list is cleared first, so a null good leaves it empty and the source
            // check in AllowAdd fails.
            cmbSStore.DataSource = null;
            if (good == null)
            {
                return;
            }
            // Each row of this table is one store holding the good. Its Count column is the stock
            // that cmbSStore_SelectedIndexChanged shows and AllowAdd checks against.
            DataTable storeCount = Good.GetStoreCount(good.GoodID, false);
            cmbSStore.DataSource = storeCount;
            cmbSStore.DisplayMember = "StoreName";
            cmbSStore.ValueMember = "StoreID";
            // Events are turned back on before the manual calls, or both handlers would return at
            // once on the mute check.
            _bRaiseEvents = true;
            cmbSStore_SelectedIndexChanged(new object(), new EventArgs());
            cmbDStore_SelectedIndexChanged(new object(), new EventArgs());
        }
        finally
        {
            _bRaiseEvents = true;
        }
    }

    /// <summary>
    /// Checks run in this order and stop at the first failure. The quantity must be above 0 and no
    /// more than the source stock shown in nebSCount.
    /// </summary>
    private bool AllowAdd()
    {
        // The good must be selected and have both a non-empty GoodID and a non-empty GroupID. Both
        // IDs are written into the row.
        if (goodTextBoxUserControl1.SelectedGood == null || goodTextBoxUserControl1.SelectedGood.GoodID == Guid.Empty || goodTextBoxUserControl1.SelectedGood.GroupID == Guid.Empty)
        {
            MyMessageBox.Show("لطفا کالا را مشخص نمایید", "کالا نامشخص", MyMessageBoxIcon.Exclamation);
            return false;
        }
        // The selection must be a Guid, because btnAdd_Click and Save cast it directly.
        if (cmbSStore.SelectedValue == null || !(cmbSStore.SelectedValue is Guid))
        {
            MyMessageBox.Show("لطفا انبار مبدا را مشخص نمایید", "انبار مبدا نامشخص", MyMessageBoxIcon.Exclamation);
            cmbDStore.CheckForcing();
            return false;
        }
        if (cmbDStore.SelectedValue == null || !(cmbDStore.SelectedValue is Guid))
        {
            MyMessageBox.Show("لطفا انبار مقصد را مشخص نمایید", "انبار مقصد نامشخص", MyMessageBoxIcon.Exclamation);
            cmbDStore.CheckForcing();
            return false;
        }
        // The same store on both sides is refused.
        if ((Guid)cmbSStore.SelectedValue == (Guid)cmbDStore.SelectedValue)
        {
            MyMessageBox.Show("انبار مبدا و مقصد یکی میباشد", "انبار مقصد نامشخص", MyMessageBoxIcon.Exclamation);
            cmbDStore.CheckForcing();
            return false;
        }
        // Zero and negative quantities are refused before the stock comparison.
        if (nebCount.Value <= 0m)
        {
            MyMessageBox.Show("مقداری که باید انتقال داده شود نامشخص است", "مقدار نامشخص", MyMessageBoxIcon.Exclamation);
            return false;
        }
        // The quantity is compared with the source stock shown on screen. Example: stock 5 accepts
        // 5 and refuses 6. Rows already in the list for the same good and source are not
        // subtracted.
        if (nebCount.Value > nebSCount.Value)
        {
            MyMessageBox.Show("موجودی در انبار مبدا کافی نیست", "موجودی", MyMessageBoxIcon.Exclamation);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Every save starts with an empty print list, so a later print covers only the headers written
    /// by this save. Failures inside are logged, and the form keeps its list.
    /// </summary>
    private void Save(bool print)
    {
        try
        {
            // The list is cleared even when the method returns early, so a cancelled save leaves
            // nothing to print.
            _headerIDsForPrint.Clear();
            if (_dtTransferGoods.Rows.Count <= 0)
            {
                MyMessageBox.Show("موردی برای ذخیره وجود ندارد!", "", MyMessageBoxIcon.Exclamation);
                return;
            }
            if (MyMessageBox.Show("آیا از انتقال کالاهای انتخاب شده اطمینان دارید؟", "ثبت سند انبار به انبار", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Builds the distinct (source, destination) pairs in the list. Example: rows A→B, A→B
            // and A→C give two pairs, so two transfer documents are written.
            DataTable storePairs = new DataTable();
            storePairs.Columns.Add("SSID", typeof(Guid));
            storePairs.Columns.Add("DSID", typeof(Guid));
            // Each pair is checked against the pairs found so far, so each distinct pair appears
            // once, in the order it first shows up in the list.
            for (int i = 0; i < _dtTransferGoods.Rows.Count; i++)
            {
                Guid sourceStoreID = (Guid)_dtTransferGoods.Rows[i]["SStore"];
                Guid destinationStoreID = (Guid)_dtTransferGoods.Rows[i]["DStore"];
                if (storePairs.Select("SSID = '" + sourceStoreID.ToString() + "' AND DSID = '" + destinationStoreID.ToString() + "'").Length == 0)
                {
                    DataRow pairRow = storePairs.NewRow();
                    pairRow["SSID"] = sourceStoreID;
                    pairRow["DSID"] = destinationStoreID;
                    storePairs.Rows.Add(pairRow);
                }
            }
            // Stays true only if every header and every detail insert reports success. It is the
            // only thing that decides whether the form is reset.
            bool allSaved = true;
            for (int j = 0; j < storePairs.Rows.Count; j++)
            {
                Guid sourceStoreID = (Guid)storePairs.Rows[j]["SSID"];
                Guid destinationStoreID = (Guid)storePairs.Rows[j]["DSID"];
                // One header is written per pair. The same date, description and full goods table
                // are passed for every pair.
                MethodReturn methodReturn = StoreToStoreHeaderDoc.Insert(pccDate.CurrentDate, sourceStoreID, destinationStoreID, txtDescription.Text, checkPermission: true, _dtTransferGoods);
                // A header that reports success but returns an empty ID is skipped: it gets no
                // detail lines, is not printed, and does not clear allSaved.
                if (!methodReturn.WorkProperly || !(methodReturn.InsertedRowID != Guid.Empty))
                {
                    if (methodReturn.WorkProperly)
                    {
                        continue;
                    }
                    // A failed header clears allSaved but the loop goes on with the remaining
                    // pairs. Headers and lines already written are kept, and the list is not
                    // reset, so the staff can see what was entered.
                    allSaved = false;
                    if (methodReturn.Message != string.Empty)
                    {
                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Hand);
                    }
                    else
                    {
                        MyMessageBox.Show("ثبت سند انبار به انبار با خطا متوقف شد", "خطا", MyMessageBoxIcon.Hand);
                    }
                    continue;
                }
                // The ID is kept before the lines are written, so a header whose lines fail is
                // still in the print list.
                _headerIDsForPrint.Add(methodReturn.InsertedRowID);
                // Detail lines for this header are exactly the rows whose source and destination
                // match this pair.
                DataRow[] pairRows = _dtTransferGoods.Select("SStore = '" + sourceStoreID.ToString() + "' AND DStore = '" + destinationStoreID.ToString() + "'");
                // Each line goes under this pair's header, with the pair's store IDs passed again.
                for (int k = 0; k < pairRows.Length; k++)
                {
                    // If the count text does not parse, the line is inserted with a count of 0.
                    decimal.TryParse(pairRows[k]["Count"].ToString(), out var result);
                    Guid goodID = (Guid)pairRows[k]["GoodID"];
                    Guid groupID = (Guid)pairRows[k]["GroupID"];
                    if (!StoreToStoreDetailDoc.Insert(methodReturn.InsertedRowID, groupID, goodID, result, sourceStoreID, destinationStoreID).WorkProperly)
                    {
                        // A failed line clears allSaved. The remaining lines and pairs are still
                        // inserted.
                        allSaved = false;
                        if (methodReturn.Message != string.Empty)
                        {
                            MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Hand);
                        }
                        else
                        {
                            MyMessageBox.Show("ثبت سند انبار به انبار با خطا متوقف شد" + Environment.NewLine + pairRows[k]["GoodName"], "خطا", MyMessageBoxIcon.Hand);
                        }
                    }
                }
            }
            // Printing and resetting for a new document happen only when every header and line
            // succeeded.
            if (allSaved)
            {
                if (print)
                {
                    // Printing happens before DoNew, and DoNew does not clear the print list.
                    DoPrint();
                }
                else
                {
                    toolbar1.Mode = ToolbarMode.Saved;
                }
                // Reached only when everything succeeded. The list is replaced with an empty table
                // and the inputs go back to their defaults.
                DoNew();
            }
        }
        catch (Exception ex)
        {
            // Exceptions from any step, including the dialogs and the inserts, end the save here.
            // Rows already written are kept.
            LogExceptions.LogThis("StoreToStore", "Save", ex, true);
        }
    }

    /// <summary>
    /// Prints every header saved by the last successful save, one document per pair.
    /// </summary>
    private void DoPrint()
    {
        // Headers are printed in the order they were saved, one print call per ID. The mode is set
        // to SavedAndPrint inside the loop.
        if (_headerIDsForPrint != null && _headerIDsForPrint.Count > 0)
        {
            for (int i = 0; i < _headerIDsForPrint.Count; i++)
            {
                new StoreToStoreHeaderDoc().DoPrint((Guid)_headerIDsForPrint[i]);
                toolbar1.Mode = ToolbarMode.SavedAndPrint;
            }
        }
        else
        {
            // Reached when the last save wrote no header IDs.
            MyMessageBox.Show("سندی جهت چاپ مجدد وجود ندارد", "چاپ آخرین سند", MyMessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Clearing the static instance lets the next Constructor call build a fresh form.
    /// </summary>
    protected override void OnClosed(EventArgs e)
    {
        // The static field points to this form while it is open, so disposing through it releases
        // this instance before the field is cleared.
        if (_storeToStoreFormInstance != null)
        {
            _storeToStoreFormInstance.Dispose(disposing: true);
        }
        _storeToStoreFormInstance = null;
        base.OnClosed(e);
    }

    /// <summary>
    /// Builds and places the controls on the inherited panels and wires the toolbar, combo, button,
    /// key and form events. The input panel starts disabled, which is why nothing can be added
    /// before DoNew runs.
    /// </summary>
    private void InitializeComponent()
    {
        label2 = new System.Windows.Forms.Label();
        cmbDStore = new UserControls.Engin.MyComboBoxUserControl();
        label3 = new System.Windows.Forms.Label();
        txtDescription = new UserControls.Engin.MyTextBoxUserControl();
        lblNotPermissionForUsers = new System.Windows.Forms.Label();
        pccDate = new UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
        label5 = new System.Windows.Forms.Label();
        goodTextBoxUserControl1 = new UserControls.Global.GoodTextBoxUserControl();
        btnDelete = new UserControls.Engin.MyJanusButtonUserControl();
        btnAdd = new UserControls.Engin.MyJanusButtonUserControl();
        cmbSStore = new UserControls.Engin.MyComboBoxUserControl();
        label1 = new System.Windows.Forms.Label();
        label4 = new System.Windows.Forms.Label();
        nebSCount = new UserControls.Engin.MyNumberEditBoxUserControl();
        nebDCount = new UserControls.Engin.MyNumberEditBoxUserControl();
        label6 = new System.Windows.Forms.Label();
        nebCount = new UserControls.Engin.MyNumberEditBoxUserControl();
        label7 = new System.Windows.Forms.Label();
        chkEnter = new UserControls.Engin.MyCheckedBoxUserControl();
        pnlControls.SuspendLayout();
        pnlBottom.SuspendLayout();
        pnlTop.SuspendLayout();
        SuspendLayout();
        toolbar1.CancelButtonVisible = true;
        toolbar1.DeleteButtonVisible = true;
        toolbar1.EditButtonVisible = true;
        toolbar1.ExitButtonVisible = true;
        toolbar1.FullScreenButtonVisible = true;
        toolbar1.HelpButtonVisible = true;
        toolbar1.NewButtonVisible = true;
        toolbar1.PrintButtonVisible = true;
        toolbar1.PrintToolTipText = "چاپ آخرین سند";
        toolbar1.RefreshButtonVisible = true;
        toolbar1.SaveAndPrintButtonVisible = true;
        toolbar1.SaveButtonVisible = true;
        toolbar1.ShortCutButtonVisible = true;
        toolbar1.Size = new System.Drawing.Size(746, 31);
        toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(toolbar1_NewButtonClick);
        toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(toolbar1_CancelButtonClick);
        toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(toolbar1_SaveButtonClick);
        toolbar1.SaveAndPrintButtonClick += new ValvoTo.UserControls.Global.SaveAndPrintEventHandler(toolbar1_SaveAndPrintButtonClick);
        toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(toolbar1_RefreshButtonClick);
        toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(toolbar1_PrintButtonClick);
        toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(toolbar1_ExitButtonClick);
        toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(toolbar1_HelpButtonClick);
        extendedGridEXView1.ShowCommandBar = true;
        extendedGridEXView1.Size = new System.Drawing.Size(746, 111);
        extendedGridEXView1.TabStop = false;
        pnlControls.Controls.Add(chkEnter);
        pnlControls.Controls.Add(nebCount);
        pnlControls.Controls.Add(label7);
        pnlControls.Controls.Add(nebDCount);
        pnlControls.Controls.Add(label6);
        pnlControls.Controls.Add(nebSCount);
        pnlControls.Controls.Add(label4);
        pnlControls.Controls.Add(cmbSStore);
        pnlControls.Controls.Add(label1);
        pnlControls.Controls.Add(btnAdd);
        pnlControls.Controls.Add(btnDelete);
        pnlControls.Controls.Add(goodTextBoxUserControl1);
        pnlControls.Controls.Add(label5);
        pnlControls.Controls.Add(pccDate);
        pnlControls.Controls.Add(txtDescription);
        pnlControls.Controls.Add(label3);
        pnlControls.Controls.Add(cmbDStore);
        pnlControls.Controls.Add(label2);
        pnlControls.Enabled = false;
        pnlControls.Location = new System.Drawing.Point(34, 1);
        pnlControls.Size = new System.Drawing.Size(712, 294);
        pnlBottom.Controls.Add(lblNotPermissionForUsers);
        pnlBottom.Location = new System.Drawing.Point(0, 332);
        pnlBottom.Size = new System.Drawing.Size(746, 111);
        pnlBottom.Controls.SetChildIndex(lblNotPermissionForUsers, 0);
        pnlBottom.Controls.SetChildIndex(extendedGridEXView1, 0);
        pnlTop.Location = new System.Drawing.Point(0, 31);
        pnlTop.Size = new System.Drawing.Size(746, 298);
        splitter.Location = new System.Drawing.Point(0, 329);
        splitter.Size = new System.Drawing.Size(746, 3);
        lblWall.Location = new System.Drawing.Point(24, 10);
        lblWall.Size = new System.Drawing.Size(717, 40);
        label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(391, 193);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(58, 13);
        label2.TabIndex = 299;
        label2.Text = "انبار مقصد:";
        cmbDStore.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmbDStore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        cmbDStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cmbDStore.FormattingEnabled = true;
        cmbDStore.IsForce = true;
        cmbDStore.Location = new System.Drawing.Point(231, 189);
        cmbDStore.Name = "cmbDStore";
        cmbDStore.Property = null;
        cmbDStore.Size = new System.Drawing.Size(153, 21);
        cmbDStore.TabIndex = 4;
        cmbDStore.SelectedIndexChanged += new System.EventHandler(cmbDStore_SelectedIndexChanged);
        label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(625, 35);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(51, 13);
        label3.TabIndex = 301;
        label3.Text = "توضیحات:";
        txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        txtDescription.ChangeFocusOnEnter = true;
        txtDescription.IsEnglishBox = false;
        txtDescription.IsForce = false;
        txtDescription.Location = new System.Drawing.Point(329, 31);
        txtDescription.Multiline = true;
        txtDescription.Name = "txtDescription";
        txtDescription.Property = null;
        txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        txtDescription.Size = new System.Drawing.Size(290, 47);
        txtDescription.TabIndex = 1;
        lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
        lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
        lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
        lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
        lblNotPermissionForUsers.Size = new System.Drawing.Size(746, 111);
        lblNotPermissionForUsers.TabIndex = 11;
        lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد انبار به انبار را ندارید";
        lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        lblNotPermissionForUsers.Visible = false;
        pccDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        pccDate.CurrentDate = new System.DateTime(2013, 1, 19, 17, 17, 27, 0);
        pccDate.FormDayColor = System.Drawing.Color.Empty;
        pccDate.FormWeekColor = System.Drawing.Color.Empty;
        pccDate.Location = new System.Drawing.Point(329, 5);
        pccDate.MaximumSize = new System.Drawing.Size(873, 20);
        pccDate.MinimumSize = new System.Drawing.Size(130, 20);
        pccDate.Name = "pccDate";
        pccDate.Property = null;
        pccDate.Size = new System.Drawing.Size(290, 20);
        pccDate.TabIndex = 0;
        label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(625, 9);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(32, 13);
        label5.TabIndex = 306;
        label5.Text = "تاریخ:";
        goodTextBoxUserControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
        goodTextBoxUserControl1.Count = new decimal(new int[] { 1, 0, 0, 0 });
        goodTextBoxUserControl1.EnabledSearchButton = true;
        goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
        goodTextBoxUserControl1.IsSaleForm = false;
        goodTextBoxUserControl1.Location = new System.Drawing.Point(25, 86);
        goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
        goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        goodTextBoxUserControl1.SearchChattelsGood = false;
        goodTextBoxUserControl1.SelectedGood = null;
        goodTextBoxUserControl1.ShortName = false;
        goodTextBoxUserControl1.ShowGoodsList = true;
        goodTextBoxUserControl1.Size = new System.Drawing.Size(675, 70);
        goodTextBoxUserControl1.TabIndex = 2;
        goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(goodTextBoxUserControl1_GoodSelected);
        btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        btnDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnDelete.Image = ValvoTo.Properties.Resources.Delete;
        btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
        btnDelete.ImageSize = new System.Drawing.Size(20, 20);
        btnDelete.Location = new System.Drawing.Point(25, 258);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new System.Drawing.Size(98, 30);
        btnDelete.TabIndex = 7;
        btnDelete.Text = "حذف";
        btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
        btnDelete.Click += new System.EventHandler(btnDelete_Click);
        btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnAdd.Image = ValvoTo.Properties.Resources.Add;
        btnAdd.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
        btnAdd.ImageSize = new System.Drawing.Size(20, 20);
        btnAdd.Location = new System.Drawing.Point(133, 258);
        btnAdd.Name = "btnAdd";
        btnAdd.Size = new System.Drawing.Size(98, 30);
        btnAdd.TabIndex = 6;
        btnAdd.Text = "افزودن";
        btnAdd.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
        btnAdd.Click += new System.EventHandler(btnAdd_Click);
        cmbSStore.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmbSStore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        cmbSStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        cmbSStore.FormattingEnabled = true;
        cmbSStore.IsForce = true;
        cmbSStore.Location = new System.Drawing.Point(465, 190);
        cmbSStore.Name = "cmbSStore";
        cmbSStore.Property = null;
        cmbSStore.Size = new System.Drawing.Size(153, 21);
        cmbSStore.TabIndex = 3;
        cmbSStore.SelectedIndexChanged += new System.EventHandler(cmbSStore_SelectedIndexChanged);
        label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(625, 193);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(50, 13);
        label1.TabIndex = 311;
        label1.Text = "انبار مبدا:";
        label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(619, 221);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(49, 13);
        label4.TabIndex = 312;
        label4.Text = "موجودی:";
        nebSCount.AllowDot = false;
        nebSCount.IsForce = false;
        nebSCount.IsNumber = false;
        nebSCount.IsPhone = false;
        nebSCount.Location = new System.Drawing.Point(465, 217);
        nebSCount.MaxLength = 30;
        nebSCount.Name = "nebSCount";
        nebSCount.Property = null;
        nebSCount.RaiseEvent = true;
        nebSCount.ReadOnly = true;
        nebSCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        nebSCount.Size = new System.Drawing.Size(153, 21);
        nebSCount.TabIndex = 313;
        nebSCount.TabStop = false;
        nebSCount.Text = "0";
        nebSCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        nebSCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
        nebDCount.AllowDot = false;
        nebDCount.IsForce = false;
        nebDCount.IsNumber = false;
        nebDCount.IsPhone = false;
        nebDCount.Location = new System.Drawing.Point(231, 217);
        nebDCount.MaxLength = 30;
        nebDCount.Name = "nebDCount";
        nebDCount.Property = null;
        nebDCount.RaiseEvent = true;
        nebDCount.ReadOnly = true;
        nebDCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        nebDCount.Size = new System.Drawing.Size(153, 21);
        nebDCount.TabIndex = 315;
        nebDCount.TabStop = false;
        nebDCount.Text = "0";
        nebDCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        nebDCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
        label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label6.AutoSize = true;
        label6.Location = new System.Drawing.Point(385, 221);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(49, 13);
        label6.TabIndex = 314;
        label6.Text = "موجودی:";
        nebCount.AllowDot = true;
        nebCount.IsForce = true;
        nebCount.IsNumber = false;
        nebCount.IsPhone = false;
        nebCount.Location = new System.Drawing.Point(25, 189);
        nebCount.MaxLength = 30;
        nebCount.Name = "nebCount";
        nebCount.Property = null;
        nebCount.RaiseEvent = true;
        nebCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        nebCount.Size = new System.Drawing.Size(153, 21);
        nebCount.TabIndex = 5;
        nebCount.Text = "1";
        nebCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        nebCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
        nebCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(nebCount_KeyPress);
        label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label7.AutoSize = true;
        label7.Location = new System.Drawing.Point(183, 193);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(36, 13);
        label7.TabIndex = 316;
        label7.Text = "مقدار:";
        chkEnter.AutoSize = true;
        chkEnter.Location = new System.Drawing.Point(418, 162);
        chkEnter.Name = "chkEnter";
        chkEnter.Property = null;
        chkEnter.Size = new System.Drawing.Size(200, 17);
        chkEnter.TabIndex = 317;
        chkEnter.Text = "کالا پس از انتخاب به لیست اضافه شود";
        chkEnter.UseVisualStyleBackColor = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(746, 443);
        Name = "StoreToStoreForm";
        Text = "اسناد انبار به انبار";
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(StoreToStoreForm_FormClosing);
        Load += new System.EventHandler(StoreToStoreForm_Load);
        pnlControls.ResumeLayout(false);
        pnlControls.PerformLayout();
        pnlBottom.ResumeLayout(false);
        pnlTop.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// Releases the component container when disposing, then passes the call to the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
