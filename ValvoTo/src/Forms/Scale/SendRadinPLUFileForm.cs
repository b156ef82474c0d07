/*
 * Keeps an editable table of goods assigned to one scale's numbered memory keys, loaded from
 * storage by scale id and shown in the selected-goods grid. Goods come from a group tree into the
 * all-goods grid, or from the good text box, and every route ends in AddGood, which gives each
 * good the lowest free memory number. Up and Down renumber rows, Remove deletes them, and each
 * change rebinds the grid through RefreshGrid. The shared table _dtGoods and the _saved flag are
 * read and changed by every editing handler. Save turns each row into a PLU record, writes it to
 * storage and sends the whole list to the workstation whose IP matches the scale. A list must be
 * loaded by Edit, Show Goods or Copy before adding does anything, because AddGood skips a null
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Arvin.Model;
using Arvin.Net;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Scale;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Scale
{
    /// <summary>
    /// Screen for choosing which goods sit on a scale's memory keys and in what order. It saves
    /// that list per scale and sends it to the scale. Only one instance is kept open at a time;
    /// callers get it through Constructor.
    /// </summary>
    public class SendRadinPLUFileForm : ForInheritForm
    {
        /// <summary>
        /// Cleared in OnClosed, so the next Constructor call builds a fresh form.
        /// </summary>
        private static SendRadinPLUFileForm _createPLUGoodsListFormInstance;
        /// <summary>
        /// The working list for the chosen scale, with Row (memory number), GoodID, GroupName,
        /// GoodCode and GoodName columns. It stays null until LoadGoods finds a scale, and is set
        /// back to null when LoadGoods finds none.
        /// </summary>
        private System.Data.DataTable _dtGoods;
        private System.ComponentModel.IContainer components;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        private ValvoTo.UserControls.Engin.GoodGroupsUserControl showGoodGroupsUserControl1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAddAllGoods;
        private System.Windows.Forms.Panel panel4;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnRemoveGood;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAddGood;
        private ExtendedGridEX.GridEXView gridEXSelectedGoods;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private System.Windows.Forms.ComboBox cmbIPs;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShowGoods;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCopy;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnDown;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnUp;
        private ExtendedGridEX.GridEXView gridEXAllGoods;
        /// <summary>
        /// True while the list matches what was last saved or sent. FormClosing reads it to decide
        /// the toolbar mode before asking to exit.
        /// </summary>
        private bool _saved = true;
        private bool _bRaiseEvent = true;

        /// <summary>
        /// Both grids allow multiple selection, because the add and remove handlers walk
        /// SelectedItems. The double-click and tree-selection handlers are attached here rather
        /// than in InitializeComponent.
        /// </summary>
        public SendRadinPLUFileForm()
        {
            InitializeComponent();
            gridEXAllGoods.MainGridEX.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            gridEXSelectedGoods.MainGridEX.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            // Double-clicking a row in the all-goods grid runs the same path as the add button, so
            // every selected row is added, not only the clicked one.
            gridEXAllGoods.MainGridEX.RowDoubleClick += gridEXAllGoods_RowDoubleClick;

            this.showGoodGroupsUserControl1.MainTreeView.AfterSelect += showGoodGroupsUserControl1_AfterSelect;
        }

        /// <summary>
        /// Returns the open instance and brings it to the front, or creates a new one. It never
        /// calls Show, so a new form still has to be shown by the caller.
        /// </summary>
        public static SendRadinPLUFileForm Constructor()
        {
            if (SendRadinPLUFileForm._createPLUGoodsListFormInstance == null)
                SendRadinPLUFileForm._createPLUGoodsListFormInstance = new SendRadinPLUFileForm();
            else
                SendRadinPLUFileForm._createPLUGoodsListFormInstance.Activate();
            return SendRadinPLUFileForm._createPLUGoodsListFormInstance;
        }

        private void CreatePLUGoodsListForm_Load(object sender, EventArgs e)
        {
            // The refresh handler ends by setting the mode to None, so Saved must be set after it,
            // not before.
            this.toolbar1.RaiseRefreshEvent();
            this.toolbar1.Mode = ToolbarMode.Saved;
        }

        /// <summary>
        /// Reloads the selected scale's list and shows it without entering edit mode. This button
        /// is disabled while editing, so the list loaded here is for viewing only.
        /// </summary>
        private void btnShowGoods_Click(object sender, EventArgs e)
        {
            LoadGoods();
            RefreshGrid();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // SelectedID from the dialog is the destination id. It reaches Save the same way the
            // combo's parsed value does in the save handler.
            ShowDibalSCaleIPsForm dibalSCaleIpsForm = new ShowDibalSCaleIPsForm(false);
            // The source scale is the one selected in cmbIPs. The copy only runs for a destination
            // id above zero and after the user confirms that the destination's goods will be
            // replaced.
            if (dibalSCaleIpsForm.ShowDialog() == DialogResult.OK && dibalSCaleIpsForm.SelectedID > 0 && MyMessageBox.Show("با ادامه این عملیات کالاها از ترازوی مقصد حذف شده و کالاهای ترازوی مبدا جایگزین آن میشود، آیا ادامه میدهید؟", "کپی کالاها", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Reloads the source list from storage first, so any unsaved edits on screen are
                // dropped. The destination receives the source's saved list.
                this.btnShowGoods.PerformClick();
                // _dtGoods now holds the source scale's stored list. Save writes each row under
                // the destination id and sends it to the destination's IP.
                this.Save(dibalSCaleIpsForm.SelectedID);
            }
        }

        private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Binding the combo selects its first item and can raise selection events. The flag is
            // cleared only for the length of the rebinding.
            this._bRaiseEvent = false;
            // ScaleInfo supplies ID as the value and ScaleIP as the displayed text. The value is
            // later parsed as an int scale id, and the text is matched against workstation IPs
            // only through RadinClass.GetIP.
            cmbIPs.DataSource = RadinClass.ScaleInfo;
            cmbIPs.ValueMember = "ID";
            cmbIPs.DisplayMember = "ScaleIP";
            this._bRaiseEvent = true;

            this.showGoodGroupsUserControl1.DataSource = BaseObjects.GoodsGroup;
            toolbar1.Mode = ToolbarMode.None;
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            // The in-memory list is not reloaded here. It is replaced on the next Show Goods, Edit
            // or Copy.
            this.tableLayoutPanel1.Enabled = goodTextBoxUserControl1.Enabled = this.showGoodGroupsUserControl1.Enabled = false;
            this.cmbIPs.Enabled = this.btnShowGoods.Enabled = this.btnCopy.Enabled = true;
            this.toolbar1.Mode = ToolbarMode.Cancel;
            _saved = true;
        }

        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            // Editing needs a scale, because LoadGoods reads the selected value. Entering edit
            // mode reloads the list, replacing anything in memory.
            if (cmbIPs.Text == string.Empty)
            {
                MyMessageBox.Show("لطفا IP ترازو را مشخص نمایید", "IP ترازو", MyMessageBoxIcon.Warning);
                return;
            }

            this.tableLayoutPanel1.Enabled = goodTextBoxUserControl1.Enabled = this.showGoodGroupsUserControl1.Enabled = true;
            this.cmbIPs.Enabled = this.btnShowGoods.Enabled = this.btnCopy.Enabled = false;

            this.LoadGoods();
            this.RefreshGrid();
            // The toolbar buttons are set directly rather than through a mode. Edit stays disabled
            // until Cancel resets the mode.
            this.toolbar1.CancelButtonEnabled = true;
            this.toolbar1.EditButtonEnabled = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.btnCopy.Enabled = false;
        }

        /// <summary>
        /// A good picked in the text box goes through the same duplicate prompt and numbering as a
        /// good added from the grid. The text box is only enabled while editing.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            AddGood(good);
        }

        private void showGoodGroupsUserControl1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // With no group selected nothing changes, so the all-goods grid keeps the previous
            // group's goods.
            if (showGoodGroupsUserControl1.SelectedGroups != null && showGoodGroupsUserControl1.SelectedGroups.Count > 0)
            {
                this.showGoodGroupsUserControl1.SelectedGroups.RefreshGoods();
                // Only the first selected group's goods are listed.
                this.gridEXAllGoods.SetDataSource(Group.GetGoodsWithProps(showGoodGroupsUserControl1.SelectedGroups[0].GroupID, 0, 999999999999), true);

                if (this.gridEXAllGoods.MainGridEX.RootTable != null)
                {
                    // GoodID is hidden but must stay in the table, because the add buttons read it
                    // from each row.
                    if (this.gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()] != null)
                        this.gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()].Visible = false;

                    // Only GoodName is renamed and moved first. Other columns keep whatever
                    // SetDataSource produced.
                    if (this.gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                    {
                        this.gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                        this.gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Rows without a Guid GoodID, and goods that fail to load, are skipped. The loop stops at
        /// the first duplicate the user answers No to.
        /// </summary>
        private void btnAddAllGoods_Click(object sender, EventArgs e)
        {
            // Each good is loaded again by id, so AddGood receives a full Good, including the
            // Group it reads GroupName from. This handler never sets the mode itself. AddGood
            // switches to Edit for each good it actually adds.
            foreach (GridEXRow gridExRow in this.gridEXAllGoods.MainGridEX.GetRows())
            {
                if (gridExRow.Cells[Good.Fields.GoodID.ToString()] != null && gridExRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                {
                    Good g = Good.Load((Guid)gridExRow.Cells[Good.Fields.GoodID.ToString()].Value);
                    if (g != null && !AddGood(g))
                        break;
                }
            }
        }

        /// <summary>
        /// The result of AddGood is ignored here, so answering No to a duplicate only skips that
        /// good. The mode becomes Edit even if nothing was added.
        /// </summary>
        private void btnAddGood_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < gridEXAllGoods.MainGridEX.SelectedItems.Count; index++)
            {
                Good good = Good.Load((Guid)gridEXAllGoods.MainGridEX.SelectedItems[index].GetRow().Cells[Good.Fields.GoodID.ToString()].Value);
                if (good != null)
                    AddGood(good);

                // The mode and _saved are set inside the loop, once per selected item. With
                // nothing selected they are left unchanged.
                toolbar1.Mode = ToolbarMode.Edit;
                toolbar1.EditButtonEnabled = false;
                _saved = false;
            }
        }

        private void btnRemoveGood_Click(object sender, EventArgs e)
        {
            // Ids are gathered first and removed afterwards, because removing rows rebinds the
            // grid and changes SelectedItems. Removal leaves gaps in the Row numbers, which
            // AddGood fills later. It marks the list unsaved.
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();

            // Only selected rows whose GoodID cell holds a Guid are collected. Other rows are
            // silently left in the list.
            for (int index = 0; index < this.gridEXSelectedGoods.MainGridEX.SelectedItems.Count; ++index)
            {
                GridEXRow row = this.gridEXSelectedGoods.MainGridEX.SelectedItems[index].GetRow();
                if (row != null && row.Cells[Good.Fields.GoodID.ToString()] != null && row.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                    arrayList.Add(row.Cells[Good.Fields.GoodID.ToString()].Value);
            }

            for (int index = 0; index < arrayList.Count; index++)
            {
                if (_dtGoods != null)
                {
                    // Only the first match is removed. AddGood never inserts a second row for an
                    // id already present, so one row per id is expected.
                    DataRow[] rows = _dtGoods.Select("GoodID = '" + arrayList[index] + "'");
                    if (rows.Length != 0)
                        _dtGoods.Rows.Remove(rows[0]);
                }
            }
            // The mode becomes Edit and the list is marked unsaved even when no row was removed.
            RefreshGrid();
            toolbar1.Mode = ToolbarMode.Edit;
            toolbar1.EditButtonEnabled = false;
            _saved = false;
        }

        private void toolbarUserControl1_SaveButtonClick(object obj, EventArgs e)
        {
            if (cmbIPs.SelectedValue == null)
            {
                MyMessageBox.Show("لطفا IP ترازو را مشخص نمایید", "IP ترازو", MyMessageBoxIcon.Warning);
                return;
            }
            int _cashID;
            // A value that does not parse leaves the id at 0.
            int.TryParse(cmbIPs.SelectedValue.ToString(), out _cashID);
            Save(_cashID);
        }

        /// <summary>
        /// Close goes through FormClosing, so the exit button passes the same AllowExit check as
        /// closing the window directly.
        /// </summary>
        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        private void CreatePLUGoodsListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With nothing unsaved, the toolbar is put in None mode before it decides whether to
            // exit. The close is cancelled while AllowExit stays false.
            if (this._saved)
                this.toolbar1.Mode = ToolbarMode.None;
            if (this.toolbar1.AllowExit)
                return;

            this.toolbar1.RaiseExitEvent(e.CloseReason);
            e.Cancel = !this.toolbar1.AllowExit;
        }

        private void gridEXAllGoods_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            this.btnAddGood.PerformClick();
        }

        /// <summary>
        /// Row is the memory number, starting at 1. Both branches of the loop break on the first
        /// pass, so only Row - 1 is examined. With rows 1, 2, 3 and row 3 current, row 2 becomes 3
        /// and the current row becomes 2. If 2 is a gap, the current row simply takes 2. Row 1
        /// never moves. Any exception, such as no list loaded, is swallowed.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridEXSelectedGoods.MainGridEX.CurrentRow != null)
                {
                    int _row;
                    // The cells are read as text. If Row does not parse, _row is 0, which fails
                    // the greater-than-one test, so nothing changes.
                    int.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["Row"].Value.ToString(), out _row);
                    Guid _goodID;
                    Guid.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["GoodID"].Value.ToString(), out _goodID);
                    if (_row > 1)
                    {
                        for (var i = _row - 1; i >= 1; i--)
                        {
                            var _rows = _dtGoods.Select("Row = " + i);
                            if (_rows.Length != 0)
                            {
                                _rows[0]["Row"] = i + 1;

                                _rows = _dtGoods.Select("GoodID = '" + _goodID + "'");
                                _rows[0]["Row"] = i;
                                break;
                            }
                            // Reached only when no row holds Row - 1. The current good just takes
                            // that number, and its old number is left free.
                            _rows = _dtGoods.Select("GoodID = '" + _goodID + "'");
                            _rows[0]["Row"] = i;
                            break;
                        }
                        RefreshGrid();
                        toolbar1.Mode = ToolbarMode.Edit;
                        toolbar1.EditButtonEnabled = false;
                        _saved = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// There is no upper limit. With rows 1 to 3 and row 3 current, nothing holds 4, so it
        /// becomes 4 and leaves a gap at 3. If row 4 exists, the two swap. Exceptions are
        /// swallowed.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridEXSelectedGoods.MainGridEX.CurrentRow != null)
                {
                    int _row;
                    // If Row does not parse, _row is 0. A good holding 1 then moves to 0, and the
                    // current good takes 1.
                    int.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["Row"].Value.ToString(), out _row);
                    Guid _goodID;
                    Guid.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["GoodID"].Value.ToString(), out _goodID);

                    var _rows = _dtGoods.Select("Row = " + (_row + 1));
                    if (_rows.Length != 0)
                    {
                        _rows[0]["Row"] = _row;
                        _rows = _dtGoods.Select("GoodID = '" + _goodID + "'");
                        // A swap: with rows 2 and 3 and row 2 current, the good at 3 becomes 2 and
                        // the current good becomes 3.
                        _rows[0]["Row"] = _row + 1;
                    }
                    else
                    {
                        _rows = _dtGoods.Select("GoodID = '" + _goodID + "'");
                        _rows[0]["Row"] = _row + 1;
                    }
                    RefreshGrid();
                    toolbar1.Mode = ToolbarMode.Edit;
                    toolbar1.EditButtonEnabled = false;
                    _saved = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With no scale selected, a warning is shown and no list is loaded. An unparsable id loads
        /// the list for 0. The table must have the Row, GoodID, GroupName, GoodCode and GoodName
        /// columns that AddGood fills.
        /// </summary>
        private void LoadGoods()
        {
            int _scaleID;
            if (cmbIPs.SelectedValue == null)
            {
                _dtGoods = null;
                MyMessageBox.Show("لطفا IP ترازو را مشخص نمایید", "IP ترازو", MyMessageBoxIcon.Warning);
                return;
            }
            int.TryParse(cmbIPs.SelectedValue.ToString(), out _scaleID);
            // The returned table replaces the old one, so unsaved edits are lost. Its Row values
            // are the stored memory numbers. Gaps left by earlier removals or Down moves stay in
            // them until AddGood fills them.
            _dtGoods = CreateRadinPLUGoodsListClass.GetAllGoods(_scaleID);
        }
        /// <summary>
        /// Returns false only when the good is already listed and the user answers No. A null
        /// table, a null good or an empty id adds nothing and still returns true.
        /// </summary>
        private bool AddGood(Good g)
        {
            if (_dtGoods != null && g != null && g.GoodID != Guid.Empty)
            {
                if (_dtGoods.Select("GoodID = '" + g.GoodID.ToString() + "'").Length != 0)
                {
                    if (MyMessageBox.Show("این کالا (" + g.GoodName + ") در لیست وجود دارد، آیا ادامه میدهید؟", "Radin", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                        return true;
                    return false;
                }
                DataRow _dr = _dtGoods.NewRow();
                // Takes the lowest free memory number. Count + 1 candidates always include a free
                // one. With rows 1, 2, 4 it picks 3; with 1, 2, 3 it picks 4.
                for (int i = 0; i < _dtGoods.Rows.Count + 1; i++)
                {
                    if (_dtGoods.Select("Row = " + (i + 1)).Length == 0)
                    {
                        _dr["Row"] = (i + 1);
                        break;
                    }
                }
                _dr["GoodID"] = g.GoodID;
                // The good's Group must be loaded, because its GroupName is copied into the row.
                _dr["GroupName"] = g.Group.GroupName;
                _dr["GoodCode"] = g.GoodCode;
                _dr["GoodName"] = g.GoodName;
                _dtGoods.Rows.Add(_dr);
                // Each added good rebinds the grid. Adding a whole group therefore rebinds once
                // per good added.
                RefreshGrid();
                toolbar1.Mode = ToolbarMode.Edit;
                toolbar1.EditButtonEnabled = false;
                _saved = false;
            }
            return true;
        }

        private void RefreshGrid()
        {
            // The date display and printer settings are copied from the global settings on every
            // rebind.
            this.gridEXSelectedGoods.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            this.gridEXSelectedGoods.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            // When no list is loaded, the grid is bound to null.
            this.gridEXSelectedGoods.SetDataSource(_dtGoods, true);

            // The column layout is applied only while no saved layout is set. Every column is
            // hidden first, and only the four below are shown.
            if (!this.gridEXSelectedGoods.LayoutIsSet && this.gridEXSelectedGoods.MainGridEX.RootTable != null)
            {
                foreach (GridEXColumn column in this.gridEXSelectedGoods.MainGridEX.RootTable.Columns)
                {
                    column.Visible = false;
                }

                if (this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()] != null)
                {
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"].Caption = "شماره حافظه";
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"].Visible = true;
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"].Position = 0;
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"].Width = 80;
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"].AllowSort = true;
                }

                if (this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()] != null)
                {
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Caption = "گروه";
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Visible = true;
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Position = 1;
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Width = 200;
                }

                if (this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()] != null)
                {
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Caption = "کد کالا";
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Visible = true;
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Position = 2;
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Width = 500;
                }

                if (this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                {
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Visible = true;
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 3;
                    this.gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Width = 500;
                }
                this.gridEXSelectedGoods.MainGridEX.ColumnAutoResize = true;
                // Sorting by Row keeps the grid in memory-key order after Up and Down change the
                // numbers.
                this.gridEXSelectedGoods.MainGridEX.RootTable.SortKeys.Add(this.gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"]);
            }
        }

        /// <summary>
        /// The memory number sent and stored is the row's Row column.
        /// </summary>
        private void Save(int cashRadinID)
        {
            try
            {
                // The scale id is turned into an IP, which is then compared with each running
                // workstation's IPAddress. An id with no matching workstation leaves ws null.
                var _ip = RadinClass.GetIP(cashRadinID);
                // Workstations are started only when none are running yet.
                if (RadinClass.Workstations == null || RadinClass.Workstations.Count == 0)
                    RadinClass.StartWorkStations();
                // The check is repeated after starting, because starting may still leave no
                // workstation.
                if (RadinClass.Workstations == null || RadinClass.Workstations.Count == 0)
                {
                    MyMessageBox.Show("ترازوی فعالی وجود ندارد", "Radin", MyMessageBoxIcon.Information);
                    return;
                }
                Workstation ws = null;
                for (int i = 0; i < RadinClass.Workstations.Count; i++)
                {
                    // If no workstation has this IP, ws stays null. The call to StopReadingInvoice
                    // then throws and ends in the catch below.
                    if (_ip == RadinClass.Workstations[i].IPAddress)
                    {
                        ws = RadinClass.Workstations[i];
                        break;
                    }
                }
                List<netPLU> pluS = new List<netPLU>();
                // With no list loaded, reading Rows throws and the catch shows the exception
                // message. The list is then left unsaved.
                for (int i = 0; i < _dtGoods.Rows.Count; i++)
                {
                    var _goodID = ((Guid)_dtGoods.Rows[i]["GoodID"]);
                    var good = Good.Load(_goodID);
                    // Both barcode and prod_id come from GoodCode. Code "1234" gives barcode
                    // "1234" and prod_id 1234. A code with letters keeps its text as the barcode
                    // but gives prod_id 0.
                    var _pluInfo = new Arvin.Model.netPLU()
                    {
                        barcode = good.GoodCode,
                    };
                    int _price = 0;
                    // A missing or non-integer unit price is sent as 0.
                    if (good.Properties[BaseObjects.GoodUnitPricePropertyID].Value != null)
                        int.TryParse(good.Properties[BaseObjects.GoodUnitPricePropertyID].Value.ToString(), out _price);
                    _pluInfo.price = _price;
                    _pluInfo.name = good.GoodName;
                    _pluInfo.unit = 0x41;//کیلو گرم
                    int _prodID;
                    // A good code that is not an integer gives prod_id 0.
                    int.TryParse(good.GoodCode, out _prodID);
                    _pluInfo.prod_id = _prodID;
                    // The Row number is used for both the PLU index and the memory key. Row 3 is
                    // sent with plu_index 3 and memory 3.
                    int _memory = Convert.ToInt32(_dtGoods.Rows[i]["Row"]);
                    _pluInfo.plu_index = _memory;
                    _pluInfo.memory = _memory;
                    pluS.Add(_pluInfo);

                    // Each good is written to storage as it is built, before anything is sent. The
                    // stored list therefore changes even when the send fails.
                    CreateRadinPLUGoodsListClass.Insert(_memory, _goodID, cashRadinID);
                }
                // Invoice reading is stopped for the send and restarted after it. If SendPLUAll
                // throws, StartReadingInvoice is not reached.
                ws.StopReadingInvoice();
                // Waits one second after stopping before the status is read and the list is sent.
                System.Threading.Thread.Sleep(1000);
                var _ws = ws.WorkstationStatus;
                int faild;
                CommandResult result = ws.SendPLUAll(pluS, out faild);
                ws.StartReadingInvoice();

                // The list counts as saved whether or not the scale answered Ok. Only an exception
                // leaves it unsaved.
                if (result == CommandResult.Ok)
                {
                    MyMessageBox.Show("عملیات ارسال کالا انجام شد", "Radin", MyMessageBoxIcon.Information);
                    _saved = true;
                }
                else
                {
                    MyMessageBox.Show(result.ToString(), "Radin", MyMessageBoxIcon.Warning);
                    _saved = true;
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Error);
                _saved = false;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clears the single instance so Constructor creates a new form next time.
            if (SendRadinPLUFileForm._createPLUGoodsListFormInstance != null)
                SendRadinPLUFileForm._createPLUGoodsListFormInstance.Dispose(true);
            SendRadinPLUFileForm._createPLUGoodsListFormInstance = null;

            base.OnClosed(e);
        }

        /// <summary>
        /// components holds the designer-created components and is disposed only on an explicit
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and attaches the button, toolbar, Load and FormClosing
        /// handlers. The group tree, the good text box and the table holding both grids start
        /// disabled, so no goods can be added or moved until Edit enables them. The toolbar starts
        /// with AllowExit false and Cancel disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendRadinPLUFileForm));
            this.showGoodGroupsUserControl1 = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCopy = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnShowGoods = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbIPs = new System.Windows.Forms.ComboBox();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridEXAllGoods = new ExtendedGridEX.GridEXView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridEXSelectedGoods = new ExtendedGridEX.GridEXView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnDown = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnUp = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnRemoveGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAddGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAddAllGoods = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // showGoodGroupsUserControl1
            // 
            this.showGoodGroupsUserControl1.AllowDragItems = true;
            this.showGoodGroupsUserControl1.AllowDrop = true;
            this.showGoodGroupsUserControl1.AllowSelectLeve = true;
            this.showGoodGroupsUserControl1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.showGoodGroupsUserControl1.DataSource = null;
            this.showGoodGroupsUserControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.showGoodGroupsUserControl1.Enabled = false;
            this.showGoodGroupsUserControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.showGoodGroupsUserControl1.Location = new System.Drawing.Point(773, 0);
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
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(770, 37);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 433);
            this.splitter1.TabIndex = 233;
            this.splitter1.TabStop = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Blue;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(329, 25);
            this.label2.TabIndex = 4;
            this.label2.Text = "کالاهای انتخاب شده";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Blue;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(329, 25);
            this.label1.TabIndex = 4;
            this.label1.Text = "کالاهای گروه ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCopy);
            this.panel1.Controls.Add(this.btnShowGoods);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbIPs);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(770, 121);
            this.panel1.TabIndex = 1;
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCopy.ImageSize = new System.Drawing.Size(24, 12);
            this.btnCopy.Location = new System.Drawing.Point(298, 10);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(99, 26);
            this.btnCopy.TabIndex = 25;
            this.btnCopy.Text = "کپی کالاها";
            this.btnCopy.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnShowGoods
            // 
            this.btnShowGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnShowGoods.ImageSize = new System.Drawing.Size(24, 12);
            this.btnShowGoods.Location = new System.Drawing.Point(403, 10);
            this.btnShowGoods.Name = "btnShowGoods";
            this.btnShowGoods.Size = new System.Drawing.Size(99, 26);
            this.btnShowGoods.TabIndex = 5;
            this.btnShowGoods.Text = "نمایش کالاها";
            this.btnShowGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnShowGoods.Click += new System.EventHandler(this.btnShowGoods_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(678, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "IP ترازو:";
            // 
            // cmbIPs
            // 
            this.cmbIPs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbIPs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIPs.FormattingEnabled = true;
            this.cmbIPs.Location = new System.Drawing.Point(508, 13);
            this.cmbIPs.Name = "cmbIPs";
            this.cmbIPs.Size = new System.Drawing.Size(164, 21);
            this.cmbIPs.TabIndex = 2;
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(21, 81);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(736, 62);
            this.goodTextBoxUserControl1.TabIndex = 239;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Enabled = false;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 158);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 289F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(770, 312);
            this.tableLayoutPanel1.TabIndex = 237;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridEXAllGoods);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(438, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(329, 306);
            this.panel2.TabIndex = 0;
            // 
            // gridEXAllGoods
            // 
            this.gridEXAllGoods.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXAllGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXAllGoods.BackColor = System.Drawing.SystemColors.Window;
            this.gridEXAllGoods.ConvertDateTimeInShow = false;
            this.gridEXAllGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXAllGoods.FilterEditorVisible = false;
            this.gridEXAllGoods.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEXAllGoods.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXAllGoods.GroupByBoxVisible = true;
            this.gridEXAllGoods.GroupTotal = Janus.Windows.GridEX.GroupTotals.Auto;
            this.gridEXAllGoods.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEXAllGoods.keyinfo = null;
            this.gridEXAllGoods.KeyLayoutGridex = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXAllGoods.LayoutIsSet = false;
            this.gridEXAllGoods.Location = new System.Drawing.Point(0, 25);
            this.gridEXAllGoods.Name = "gridEXAllGoods";
            this.gridEXAllGoods.PageFooterCenterText = "";
            this.gridEXAllGoods.PageHeaderCenterText = "";
            this.gridEXAllGoods.PageHeaderLeftText = "";
            this.gridEXAllGoods.PageHeaderRightText = "";
            this.gridEXAllGoods.PrintCount = ((short)(1));
            this.gridEXAllGoods.PrintDateTime = false;
            this.gridEXAllGoods.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("gridEXAllGoods.PrinterSetting")));
            this.gridEXAllGoods.PrintLogoLocation = new System.Drawing.Point(10, 10);
            this.gridEXAllGoods.PrintLogoPic = null;
            this.gridEXAllGoods.PrintLogoPicSize = new System.Drawing.Size(40, 40);
            this.gridEXAllGoods.PrintPageNumber = true;
            this.gridEXAllGoods.SetLayoutAuto = true;
            this.gridEXAllGoods.ShowBuiltInRowNumberChildColumn = true;
            this.gridEXAllGoods.ShowBuiltInRowNumberColumn = true;
            this.gridEXAllGoods.ShowTimeInDateTimeColumns = false;
            this.gridEXAllGoods.Size = new System.Drawing.Size(329, 281);
            this.gridEXAllGoods.TabIndex = 5;
            this.gridEXAllGoods.TagForm = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXAllGoods.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridEXSelectedGoods);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(329, 306);
            this.panel3.TabIndex = 1;
            // 
            // gridEXSelectedGoods
            // 
            this.gridEXSelectedGoods.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXSelectedGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXSelectedGoods.BackColor = System.Drawing.SystemColors.Window;
            this.gridEXSelectedGoods.ConvertDateTimeInShow = false;
            this.gridEXSelectedGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXSelectedGoods.FilterEditorVisible = false;
            this.gridEXSelectedGoods.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEXSelectedGoods.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXSelectedGoods.GroupByBoxVisible = true;
            this.gridEXSelectedGoods.GroupTotal = Janus.Windows.GridEX.GroupTotals.Auto;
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
            this.gridEXSelectedGoods.Size = new System.Drawing.Size(329, 281);
            this.gridEXSelectedGoods.TabIndex = 0;
            this.gridEXSelectedGoods.TagForm = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXSelectedGoods.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnDown);
            this.panel4.Controls.Add(this.btnUp);
            this.panel4.Controls.Add(this.btnRemoveGood);
            this.panel4.Controls.Add(this.btnAddGood);
            this.panel4.Controls.Add(this.btnAddAllGoods);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(338, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(94, 306);
            this.panel4.TabIndex = 0;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDown.Image = global::ValvoTo.Properties.Resources.Down3;
            this.btnDown.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDown.ImageSize = new System.Drawing.Size(35, 32);
            this.btnDown.Location = new System.Drawing.Point(7, 177);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 41);
            this.btnDown.TabIndex = 4;
            this.btnDown.ToolTipText = "اضافه کردن کالای انتخال شده";
            this.btnDown.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUp.Image = global::ValvoTo.Properties.Resources.Up3;
            this.btnUp.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnUp.ImageSize = new System.Drawing.Size(35, 32);
            this.btnUp.Location = new System.Drawing.Point(7, 133);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 41);
            this.btnUp.TabIndex = 3;
            this.btnUp.ToolTipText = "اضافه کردن کالای انتخال شده";
            this.btnUp.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnRemoveGood
            // 
            this.btnRemoveGood.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemoveGood.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnRemoveGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnRemoveGood.ImageSize = new System.Drawing.Size(26, 26);
            this.btnRemoveGood.Location = new System.Drawing.Point(7, 221);
            this.btnRemoveGood.Name = "btnRemoveGood";
            this.btnRemoveGood.Size = new System.Drawing.Size(80, 41);
            this.btnRemoveGood.TabIndex = 2;
            this.btnRemoveGood.ToolTipText = "حذف کالای انتخاب شده";
            this.btnRemoveGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRemoveGood.Click += new System.EventHandler(this.btnRemoveGood_Click);
            // 
            // btnAddGood
            // 
            this.btnAddGood.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddGood.Image = global::ValvoTo.Properties.Resources.PreviouseSmall;
            this.btnAddGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnAddGood.ImageSize = new System.Drawing.Size(45, 30);
            this.btnAddGood.Location = new System.Drawing.Point(7, 89);
            this.btnAddGood.Name = "btnAddGood";
            this.btnAddGood.Size = new System.Drawing.Size(80, 41);
            this.btnAddGood.TabIndex = 1;
            this.btnAddGood.ToolTipText = "اضافه کردن کالای انتخال شده";
            this.btnAddGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAddGood.Click += new System.EventHandler(this.btnAddGood_Click);
            // 
            // btnAddAllGoods
            // 
            this.btnAddAllGoods.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddAllGoods.Image = global::ValvoTo.Properties.Resources.AddRange;
            this.btnAddAllGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnAddAllGoods.ImageSize = new System.Drawing.Size(40, 24);
            this.btnAddAllGoods.Location = new System.Drawing.Point(7, 45);
            this.btnAddAllGoods.Name = "btnAddAllGoods";
            this.btnAddAllGoods.Size = new System.Drawing.Size(80, 41);
            this.btnAddAllGoods.TabIndex = 0;
            this.btnAddAllGoods.ToolTipText = "اضافه کردن همه کالاها";
            this.btnAddAllGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAddAllGoods.Click += new System.EventHandler(this.btnAddAllGoods_Click);
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = true;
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
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(773, 37);
            this.toolbar1.TabIndex = 1;
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbarUserControl1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbarUserControl1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            // 
            // SendRadinPLUFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 470);
            this.Controls.Add(this.goodTextBoxUserControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolbar1);
            this.Controls.Add(this.showGoodGroupsUserControl1);
            this.KeyPreview = true;
            this.Name = "SendRadinPLUFileForm";
            this.Text = "تعیین کلیدهای حافظه";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreatePLUGoodsListForm_FormClosing);
            this.Load += new System.EventHandler(this.CreatePLUGoodsListForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
