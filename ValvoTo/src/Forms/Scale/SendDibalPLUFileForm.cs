/*
 * Lets staff build, for each scale, a list of goods with memory key numbers, and send that list to
 * a Dibal scale through a native library. Choosing a scale in cmbIPs fills the PC IP and port
 * boxes. Show or edit loads that scale's stored list into _dtGoods, and the add, remove and
 * up/down buttons then change that table in memory. Save turns each row into a DibalItem2, stores
 * each good's key under the target scale ID, builds one DibalScale from the form's boxes and
 * passes both arrays to ItemsSend2, whose returned text must be "OK". _saved and the toolbar mode
 * track pending edits, and Constructor with OnClosed keeps a single form instance.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ValvoTo.Classes;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Scale;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using Arvin.Net;
using Arvin.Model;

#endregion

namespace ValvoTo.Forms.Scale
{
    //ترازو دیبل
    public class SendDibalPLUFileForm : ForInheritForm
    {
        /// <summary>
        /// Field order and types must match the native library's scale record exactly, because
        /// sequential layout marshals fields in declaration order. With the default ANSI character
        /// set, the string fields go out as ANSI char pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DibalScale
        {
            /// <summary>
            /// GetScales always passes 0 here.
            /// </summary>
            public int masterAddress;
            /// <summary>
            /// Filled from cmbIPs.Text, the display text of the chosen scale row, which is its
            /// ScaleIP column.
            /// </summary>
            public string IpAddress;
            /// <summary>
            /// Parsed from txtTXPort, which is filled from the TXPort column of the selected scale
            /// row.
            /// </summary>
            public int txPort;
            /// <summary>
            /// Parsed from txtRXPort, which is filled from the row's RXPOrt column.
            /// </summary>
            public int rxPort;
            /// <summary>
            /// GetScales passes a fixed model text. display, section and logsPath go out empty, and
            /// group goes out as 0.
            /// </summary>
            public string model;
            public string display;
            public string section;
            public int group;
            public string logsPath;

            /// <summary>
            /// Arguments are assigned in the order the fields are declared, so positional calls
            /// such as the one in GetScales must keep this order.
            /// </summary>
            public DibalScale(int _masterAddress, string _IpAddress, int _txPort, int _rxPort, string _model, string _display, string _section, int _group, string _logsPath)
            {
                masterAddress = _masterAddress;
                IpAddress = _IpAddress;
                txPort = _txPort;
                rxPort = _rxPort;
                model = _model;
                display = _display;
                section = _section;
                group = _group;
                logsPath = _logsPath;
            }
        }

        /// <summary>
        /// The layout must match the native item record field for field, since sequential layout
        /// marshals in declaration order. Adding, removing or reordering a field shifts every later
        /// field the library reads. With the default ANSI set, char and string fields are marshaled
        /// as ANSI.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DibalItem2
        {
            /// <summary>
            /// GetItems sets this to 'M' for every item it sends.
            /// </summary>
            public char action;
            /// <summary>
            /// The good's code parsed as an int. It is 0 when the code cannot be parsed.
            /// </summary>
            public int code;
            /// <summary>
            /// Carries the memory key number taken from the Row column of _dtGoods.
            /// </summary>
            public int directKey;
            /// <summary>
            /// The stored unit price after GetItems divides it by 100.
            /// </summary>
            public double price;
            /// <summary>
            /// The good's name. GetItems always leaves itemName2 empty.
            /// </summary>
            public string itemName;
            public string itemName2;
            /// <summary>
            /// 0 for a good weighed by kilo and 1 for a counted good, as chosen by the unit options
            /// in GetItems.
            /// </summary>
            public int type;
            /// <summary>
            /// GetItems sends section, labelFormat, EAN13Format and VATType as 0 for every item.
            /// </summary>
            public int section;
            public int labelFormat;
            public int EAN13Format;
            public int VATType;
            public double offerPrice;
            /// <summary>
            /// expiryDate and extraDate are sent as ten '0' characters rather than as empty
            /// strings.
            /// </summary>
            public string expiryDate;
            public string extraDate;
            /// <summary>
            /// tare, the EAN text, the class, the direct number, alterPrice and textG always go out
            /// as zero or empty.
            /// </summary>
            public double tare;
            public string EANScanner;
            public int productClass;
            public int productDirectNumber;
            public int alterPrice;
            public string textG;

            /// <summary>
            /// _name and _name2 fill itemName and itemName2. Every other parameter maps to the
            /// field with the same name.
            /// </summary>
            public DibalItem2(char _action, int _code, int _directKey, double _price, string _name, string _name2, int _type, int _section, int _labelFormat, int _EAN13Format, int _VATType, double _offerPrice, string _expiryDate,
            string _extraDate, double _tare, string _EANScanner, int _productClass, int _productDirectNumber, int _alterPrice, string _textG)
            {
                action = _action;
                code = _code;
                directKey = _directKey;
                price = _price;
                itemName = _name;
                itemName2 = _name2;
                type = _type;
                section = _section;
                labelFormat = _labelFormat;
                EAN13Format = _EAN13Format;
                VATType = _VATType;
                offerPrice = _offerPrice;
                expiryDate = _expiryDate;
                extraDate = _extraDate;
                tare = _tare;
                EANScanner = _EANScanner;
                productClass = _productClass;
                productDirectNumber = _productDirectNumber;
                alterPrice = _alterPrice;
                textG = _textG;
            }
        }

        #region Definitions

        /// <summary>
        /// Holds the one open instance. Constructor sets it and OnClosed clears it.
        /// </summary>
        private static SendDibalPLUFileForm _createPLUGoodsListFormInstance;
        /// <summary>
        /// True while nothing is pending. AddGood and btnAddGood set it to false. A successful Save
        /// or a Cancel sets it to true, and a failed Save sets it back to false. FormClosing reads
        /// it to decide whether to reset the toolbar mode.
        /// </summary>
        private bool _saved = true;
        /// <summary>
        /// When false, cmbSclaeIP_SelectedIndexChanged returns at once. Only the refresh handler
        /// clears it, and only while it rebinds the combo.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// The list of goods being edited for one scale, with the columns Row, GoodID, GroupName,
        /// GoodCode and GoodName. It is null until LoadGoods succeeds and again after LoadGoods
        /// runs with no scale chosen. The add, remove and send paths check it for null.
        /// </summary>
        private DataTable _dtGoods;
        #endregion

        #region Constructors

        public SendDibalPLUFileForm()
        {
            InitializeComponent();
            // Multiple selection is needed because btnAddGood and btnRemoveGood walk every entry
            // in SelectedItems.
            gridEXAllGoods.MainGridEX.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            gridEXSelectedGoods.MainGridEX.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            // A double-click on a row of the group's goods goes through btnAddGood, so every
            // selected row is added.
            gridEXAllGoods.MainGridEX.RowDoubleClick += new RowActionEventHandler(gridEXAllGoods_RowDoubleClick);
            // This handler is wired here rather than in InitializeComponent. Picking a tree node
            // is what fills gridEXAllGoods.
            showGoodGroupsUserControl1.MainTreeView.AfterSelect += new TreeViewEventHandler(showGoodGroupsUserControl1_AfterSelect);
        }

        /// <summary>
        /// Only one instance of this form is kept. A repeat call brings the open instance to the
        /// front instead of opening another. OnClosed clears the field, so the next call builds a
        /// new form.
        /// </summary>
        public static SendDibalPLUFileForm Constructor()
        {
            // A new form is returned without being shown, and the caller shows it. An existing one
            // is only activated.
            if (_createPLUGoodsListFormInstance == null)
            {
                _createPLUGoodsListFormInstance = new SendDibalPLUFileForm();
            }
            else
            {
                _createPLUGoodsListFormInstance.Activate();
            }
            return _createPLUGoodsListFormInstance;
        }
        #endregion

        #region Events

        private void CreatePLUGoodsListForm_Load(object sender, EventArgs e)
        {
            // Raising refresh binds the scale combo and the group tree before the user can act.
            toolbar1.RaiseRefreshEvent();
            // The mode is set after the refresh is raised, so Saved replaces the None that the
            // refresh handler sets.
            toolbar1.Mode = ToolbarMode.Saved;
        }

        private void btnShowGoods_Click(object sender, EventArgs e)
        {
            // This loads and shows the selected scale's stored list without entering edit mode.
            // The group tree, the button panel and the search box stay disabled.
            LoadGoods();
            RefreshGrid();
        }
        #region copy
        private void btnCopy_Click(object sender, EventArgs e)
        {
            ShowDibalSCaleIPsForm showDibalSCaleIPsForm = new ShowDibalSCaleIPsForm(true);
            // SelectedID must be above 0, so an ID of 0 is never used as a copy target.
            if (showDibalSCaleIPsForm.ShowDialog() == DialogResult.OK && showDibalSCaleIPsForm.SelectedID>0)
            {
                if (MyMessageBox.Show("با ادامه این عملیات کالاها از ترازوی مقصد حذف شده و کالاهای ترازوی مبدا جایگزین آن میشود، آیا ادامه میدهید؟", "کپی کالاها", MyMessageBoxButton.YesNo,  MyMessageBoxIcon.Question)== DialogResult.Yes)
                {
                    // This reloads the list saved for the scale currently selected in cmbIPs. Save
                    // then sends that list and records it under the destination ID chosen in the
                    // dialog.
                    btnShowGoods.PerformClick();
                    Save(showDibalSCaleIPsForm.SelectedID);
                }
            }
        }
        #endregion
        private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Setting DataSource fires SelectedIndexChanged before ValueMember and DisplayMember
            // are set. The flag makes that handler ignore those calls, and it then runs once by
            // hand with the final binding.
            _bRaiseEvent = false;

            // DibalClass.ScaleInfo is bound as the combo's list, so SelectedValue gives a scale's
            // ID and Text gives its IP.
            cmbIPs.DataSource = DibalClass.ScaleInfo;
            cmbIPs.ValueMember = "ID";
            cmbIPs.DisplayMember = "ScaleIP";

            _bRaiseEvent = true;
            cmbSclaeIP_SelectedIndexChanged(obj, e);

            // The group tree gets every goods group. Picking a node fills the left grid through
            // showGoodGroupsUserControl1_AfterSelect.
            showGoodGroupsUserControl1.DataSource = BaseObjects.GoodsGroup;
            // After a refresh the toolbar is in None mode, whatever mode it had before.
            toolbar1.Mode = ToolbarMode.None;
        }

        /// <summary>
        /// Cancel re-enables scale selection but leaves _dtGoods as it was. The list is reloaded
        /// only by show or edit.
        /// </summary>
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            // Editing controls are disabled again, so no add or remove can reach _dtGoods until
            // Edit is pressed.
            showGoodGroupsUserControl1.Enabled = tableLayoutPanel1.Enabled = goodTextBoxUserControl1.Enabled = false;
            cmbIPs.Enabled = btnShowGoods.Enabled = btnCopy.Enabled = true;

            toolbar1.Mode = ToolbarMode.Cancel;

            // Discarded edits count as saved, so closing does not treat them as pending.
            _saved = true;
        }

        /// <summary>
        /// Editing requires a chosen scale. While editing, scale choice, show and copy are
        /// disabled, so the list being edited always belongs to the scale that was selected when
        /// editing started.
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            if (cmbIPs.Text == string.Empty)
            {
                MyMessageBox.Show("لطفا IP ترازو را مشخص نمایید", "IP ترازو", MyMessageBoxIcon.Warning);
                return;
            }

            showGoodGroupsUserControl1.Enabled = tableLayoutPanel1.Enabled = goodTextBoxUserControl1.Enabled = true;
            cmbIPs.Enabled = btnShowGoods.Enabled = btnCopy.Enabled = false;

            // The list is reloaded from storage here, so any unsaved edits from before are
            // replaced by the stored list of the selected scale.
            LoadGoods();
            RefreshGrid();

            toolbar1.CancelButtonEnabled = true;
            toolbar1.EditButtonEnabled = false;
            toolbar1.SaveButtonEnabled = true;
            // This is already disabled on the line above, so copy stays off for the whole edit.
            btnCopy.Enabled = false;

        }

        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            // A good picked in the search box goes through the same duplicate check and key
            // numbering as the grid buttons. Its bool result is ignored.
            AddGood(good);
        }

        /// <summary>
        /// Only the first selected group's goods are listed. The GoodID column stays in the grid
        /// but is hidden, because the add buttons read it from each row.
        /// </summary>
        private void showGoodGroupsUserControl1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (showGoodGroupsUserControl1.SelectedGroups != null && showGoodGroupsUserControl1.SelectedGroups.Count > 0)
            {
                // The goods are refreshed before the first group's ID is read, so the left grid
                // shows current data.
                showGoodGroupsUserControl1.SelectedGroups.RefreshGoods();
                // The second argument true and the numeric bounds are passed to GetGoodsWithProps
                // as they stand.
                gridEXAllGoods.SetDataSource(Group.GetGoodsWithProps(showGoodGroupsUserControl1.SelectedGroups[0].GroupID, 0, 999999999999), true);

                if (gridEXAllGoods.MainGridEX.RootTable != null)
                {
                    if (gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()] != null)
                    {
                        gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()].Visible = false;
                    }
                    if (gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                    {
                        gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                        gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 0;
                    }

                }


            }
        }

        private void btnAddAllGoods_Click(object sender, EventArgs e)
        {
            // Walks every row the grid returns, not only the selected ones.
            foreach (GridEXRow gridEXRow in gridEXAllGoods.MainGridEX.GetRows())
            {
                // Rows whose GoodID cell is missing or not a Guid, such as group or total rows,
                // are skipped.
                if (gridEXRow.Cells[Good.Fields.GoodID.ToString()] != null)
                {
                    if (gridEXRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                    {
                        // Each good is reloaded by its ID, so AddGood receives a full Good with
                        // its Group and name.
                        Good good = Good.Load((Guid)gridEXRow.Cells[Good.Fields.GoodID.ToString()].Value);
                        if (good != null)
                        {
                            // A false result means the user declined on a duplicate, so the
                            // remaining rows are not added.
                            if (AddGood(good) == false)
                                break;
                        }
                    }
                }
            }
        }

        private void btnAddGood_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridEXAllGoods.MainGridEX.SelectedItems.Count; i++)
            {
                // The GoodID cell value is cast straight to Guid, unlike the checked reads in
                // btnAddAllGoods and btnRemoveGood.
                Good good = Good.Load((Guid)gridEXAllGoods.MainGridEX.SelectedItems[i].GetRow().Cells[Good.Fields.GoodID.ToString()].Value);
                // AddGood's result is ignored here, so answering No on a duplicate does not stop
                // the loop.
                if (good != null)
                    AddGood(good);

                // The toolbar is put into edit mode and _saved is cleared on every pass, even when
                // AddGood skipped the good.
                toolbar1.Mode = ToolbarMode.Edit;
                toolbar1.EditButtonEnabled = false;

                _saved = false;
            }
        }

        private void btnRemoveGood_Click(object sender, EventArgs e)
        {
            // GoodIDs are collected first and the rows deleted afterwards, so the grid's
            // SelectedItems are not walked while the bound table changes. Removal leaves a gap in
            // the key numbers, which AddGood later fills.
            ArrayList alGoods = new ArrayList();

            for (int i = 0; i < gridEXSelectedGoods.MainGridEX.SelectedItems.Count; i++)
            {
                GridEXRow gridEXRow = gridEXSelectedGoods.MainGridEX.SelectedItems[i].GetRow();

                if (gridEXRow != null)
                    if (gridEXRow.Cells[Good.Fields.GoodID.ToString()] != null)
                        if (gridEXRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                            alGoods.Add((Guid)gridEXRow.Cells[Good.Fields.GoodID.ToString()].Value);

            }

            for (int i = 0; i < alGoods.Count; i++)
            {
                if (_dtGoods != null)
                {
                    // The Guid's string form is placed inside quotes in a DataTable filter, which
                    // matches the GoodID column.
                    DataRow[] drGoods = _dtGoods.Select("GoodID = '" + alGoods[i] + "'");

                    if (drGoods.Length != 0)
                    {
                        // Only the first match is removed. AddGood never adds a GoodID twice, so
                        // there is at most one.
                        _dtGoods.Rows.Remove(drGoods[0]);
                    }
                }
            }


            // The grid is rebound once, after all removals. Removal does not clear _saved or
            // change the toolbar mode.
            RefreshGrid();
        }

        private void toolbarUserControl1_SaveButtonClick(object obj, EventArgs e)
        {
            // Saving needs a chosen scale. Its ID both picks where the keys are stored and is
            // passed to GetItems.
            if (cmbIPs.SelectedValue == null)
            {
                MyMessageBox.Show("لطفا IP ترازو را مشخص نمایید", "IP ترازو", MyMessageBoxIcon.Warning);
                return;
            }
            int id;
            // A non-numeric selected value leaves id at 0.
            int.TryParse(cmbIPs.SelectedValue.ToString(), out id);
            // Save uses the selected scale's ID, so the list is stored back under the scale it was
            // loaded for.
            Save(id);
        }

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            // FormClosing runs next and decides whether the form really closes.
            Close();
        }

        private void toolbarUserControl1_HelpButtonClick(object obj, EventArgs e)
        {
        }

        /// <summary>
        /// When nothing is unsaved, the toolbar mode is reset before AllowExit is checked. e.Cancel
        /// follows AllowExit after the exit event has run.
        /// </summary>
        private void CreatePLUGoodsListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_saved)
                toolbar1.Mode = ToolbarMode.None;

            // The exit event is raised only when the toolbar does not already allow exit. The
            // handlers may change AllowExit before it is read below.
            if (toolbar1.AllowExit == false)
                toolbar1.RaiseExitEvent(e.CloseReason);

            e.Cancel = !toolbar1.AllowExit;
        }

        private void gridEXAllGoods_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // This reuses the add button, so every selected row is added, not only the one
            // clicked.
            btnAddGood.PerformClick();
        }

        private void cmbSclaeIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This skips the calls fired while the refresh handler rebinds the combo.
            if (!_bRaiseEvent)
                return;

            // Items are DataRowView objects when the combo is bound to a DataTable. Any other kind
            // of item gives null here, and the boxes keep their old text.
            DataRowView drScale = cmbIPs.SelectedItem as DataRowView;
            if (drScale != null)
            {

                // Each column is looked up by name before it is read, so a scale table without
                // that column leaves its box unchanged.
                if (drScale.Row.Table.Columns["PCIP"] != null)
                {
                    object objPCIP = drScale.Row["PCIP"];

                    // A DBNull cell passes this check, and its ToString writes an empty string
                    // into the box.
                    if (objPCIP != null)
                    {
                        txtPCIP.Text = objPCIP.ToString();
                    }
                }

                if (drScale.Row.Table.Columns["RXPOrt"] != null)
                {
                    object objRXPOrt = drScale.Row["RXPOrt"];

                    if (objRXPOrt != null)
                    {
                        txtRXPort.Text = objRXPOrt.ToString();
                    }
                }

                if (drScale.Row.Table.Columns["TXPort"] != null)
                {
                    object objTXPort = drScale.Row["TXPort"];

                    if (objTXPort != null)
                    {
                        txtTXPort.Text = objTXPort.ToString();
                    }
                }
            }
        }

        private void rdoPage1_CheckedChanged(object sender, EventArgs e)
        {
            // Each option change rebinds the selected grid through RefreshGrid.
            RefreshGrid();
        }

        private void rdoPage2_CheckedChanged(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void rdoPage3_CheckedChanged(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void rdoMore_CheckedChanged(object sender, EventArgs e)
        {
            RefreshGrid();
        }


        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridEXSelectedGoods.MainGridEX.CurrentRow != null)
                {
                    int row;
                    // A Row cell that cannot be parsed gives 0, which the row > 1 test below then
                    // skips.
                    int.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["Row"].Value.ToString(), out row);

                    Guid goodId;
                    // A GoodID that cannot be parsed gives Guid.Empty. The GoodID lookups then
                    // find no row, and the exception from dr[0] ends in the empty catch below.
                    Guid.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["GoodID"].Value.ToString(), out goodId);

                    if (row > 1)
                    {
                        // Both branches break, so only key row-1 is examined. If another good
                        // holds row-1, the two swap, e.g. 5 and 4 trade places. Otherwise this
                        // good simply moves to row-1. A good at key 1 never moves.
                        for (int i = row - 1; i >= 1; i--)
                        {
                            var dr = _dtGoods.Select("Row = " + i);
                            if (dr.Any())
                            {
                                dr[0]["Row"] = i + 1;
                                dr = _dtGoods.Select("GoodID = '" + goodId + "'");
                                dr[0]["Row"] = i;
                                break;
                            }
                            dr = _dtGoods.Select("GoodID = '" + goodId + "'");
                            dr[0]["Row"] = i;
                            break;
                        }
                        // The grid is rebound so the sort on Row shows the new order.
                        RefreshGrid();
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridEXSelectedGoods.MainGridEX.CurrentRow != null)
                {
                    int row;
                    // As in btnUp, a Row that cannot be parsed gives 0.
                    int.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["Row"].Value.ToString(), out row);

                    Guid goodId;
                    Guid.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["GoodID"].Value.ToString(), out goodId);
                    // This swaps with the good at key row+1 if there is one, otherwise it moves
                    // this good up by one key. Nothing here caps the key number. For example, key
                    // 7 with no good at 8 becomes 8.
                    var dr = _dtGoods.Select("Row = " + (row + 1));
                    if (dr.Any())
                    {
                        dr[0]["Row"] = row;
                        dr = _dtGoods.Select("GoodID = '" + goodId + "'");
                        dr[0]["Row"] = row + 1;
                    }
                    else
                    {
                        dr = _dtGoods.Select("GoodID = '" + goodId + "'");
                        dr[0]["Row"] = row + 1;
                    }
                    // The grid is rebound so the change in key order shows.
                    RefreshGrid();

                }
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Methods
        private void LoadGoods()
        {
            int cashDibalID;
            if (cmbIPs.SelectedValue == null)
            {
                // Clearing the list makes later add, remove and save calls see that no list is
                // loaded.
                _dtGoods = null;
                MyMessageBox.Show("لطفا IP ترازو را مشخص نمایید", "IP ترازو", MyMessageBoxIcon.Warning);
                return;
            }
            // The list is loaded for the scale selected in cmbIPs. An unparsable value gives ID 0.
            int.TryParse(cmbIPs.SelectedValue.ToString(), out cashDibalID);
            // This replaces the whole table, so any unsaved edits in memory are lost.
            _dtGoods = CreateDibalPLUGoodsListClass.GetAllGoods(cashDibalID);
        }

        /// <summary>
        /// Nothing happens and true is returned when no list is loaded, the good is null, or it has
        /// an empty ID.
        /// </summary>
        private bool AddGood(Good g)
        {
            if (_dtGoods != null && g != null && g.GoodID != Guid.Empty)
            {
                // A good already in the list is never added twice. Answering Yes returns true
                // without adding it, so a bulk add skips it and goes on. Answering No returns
                // false, which stops the bulk add.
                if (_dtGoods.Select("GoodID = '" + g.GoodID.ToString() + "'").Length != 0)
                {
                    if (MyMessageBox.Show("این کالا (" + g.GoodName + ") در لیست وجود دارد، آیا ادامه میدهید؟", "Dibal", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return true;
                    }
                    return false;
                }

                // NewRow gives a detached row that has the table's schema. Nothing is in the table
                // until Rows.Add.
                DataRow drNew = _dtGoods.NewRow();
                // This picks the smallest memory key number not yet used, so gaps left by removals
                // are reused. With n rows, the numbers 1 to n+1 always hold at least one free
                // value. For example, rows 1, 2 and 4 give the new good 3.
                for (int i = 0; i < _dtGoods.Rows.Count + 1; i++)
                {
                    if (_dtGoods.Select("Row = " + (i + 1)).Length == 0)
                    {
                        drNew["Row"] = i + 1;
                        break;
                    }
                }
                // GroupName comes from g.Group, so the good must have a loaded Group.
                drNew["GoodID"] = g.GoodID;
                drNew["GroupName"] = g.Group.GroupName;
                drNew["GoodCode"] = g.GoodCode;
                drNew["GoodName"] = g.GoodName;

                // After the row is added the grid is rebound, so the sort on Row places the new
                // good at its key.
                _dtGoods.Rows.Add(drNew);
                RefreshGrid();


                // Adding puts the toolbar into edit mode and marks the list as unsaved.
                toolbar1.Mode = ToolbarMode.Edit;
                toolbar1.EditButtonEnabled = false;

                _saved = false;
            }
            return true;
        }

        /// <summary>
        /// Column captions, widths and visibility are applied only while the grid reports no saved
        /// layout. Sorting by Row keeps the grid in memory key order.
        /// </summary>
        private void RefreshGrid()
        {
            // Printer and date settings are reapplied on every call, so global changes take effect
            // on the next refresh.
            gridEXSelectedGoods.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            gridEXSelectedGoods.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            // This binds _dtGoods as it is, null included, when no list is loaded.
            gridEXSelectedGoods.SetDataSource(_dtGoods, true);
            
            if (!gridEXSelectedGoods.LayoutIsSet)
            {
                if (gridEXSelectedGoods.MainGridEX.RootTable != null)
                {
                    // All columns are hidden first, so only the four listed below show.
                    foreach (GridEXColumn column in gridEXSelectedGoods.MainGridEX.RootTable.Columns)
                    {
                        column.Visible = false;
                    }

                    if (gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()] != null)
                    {
                        // The Row column is shown first, with the memory key caption. It is only
                        // set up when the GroupName column exists.
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"].Caption = "شماره حافظه";
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"].Visible = true;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"].Position = 0;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"].Width = 80;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"].AllowSort = true;

                    }
                    // GroupName, GoodCode and GoodName take positions 1, 2 and 3 after Row. Each
                    // one is checked for presence first.
                    if (gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()] != null)
                    {
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Caption = "گروه";
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Visible = true;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Position = 1;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Width = 200;
                    }

                    if (gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()] != null)
                    {
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Caption = "کد کالا";
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Visible = true;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Position = 2;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Width = 500;
                    }

                    if (gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                    {
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Visible = true;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 3;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Width = 500;
                    }

                    // Columns are resized automatically, so the widths above act as relative
                    // sizes.
                    gridEXSelectedGoods.MainGridEX.ColumnAutoResize = true;
                    // A sort key on Row is added while no saved layout is set, so the rows show in
                    // key order.
                    gridEXSelectedGoods.MainGridEX.RootTable.SortKeys.Add(gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"]);
                }
            }
        }

        /// <summary>
        /// Sends the current list and reports the result to the user. cashDibalID only selects
        /// where GetItems records each good's key.
        /// </summary>
        private void Save(int cashDibalID)
        {
            try
            {
                // Items are built from _dtGoods, and the unit option and scale fields are taken
                // from the form as they stand at the time of sending.
                var items = GetItems(cashDibalID);
                // GetScales reads the target IP and ports from cmbIPs and the port boxes, not from
                // cashDibalID.
                var scales = GetScales();

                // As in DibalS500's Actions, only "OK" from the native send means the items were sent.
                string status = Marshal.PtrToStringAnsi(ItemsSend2(scales, scales.Length, items, items.Length, 0, 100));
                if (status != "OK")
                    throw new Exception(status);

                _saved = true;

                MyMessageBox.Show("عملیات ارسال کالا انجام شد", "Dibal", MyMessageBoxIcon.Information);
            }
            catch (Exception exception)
            {
                // Any failure, whether building the arrays, calling the library or a status other
                // than OK, is shown here. The list then stays marked as unsaved.
                MyMessageBox.Show(exception.Message, "خطا", MyMessageBoxIcon.Error);
                _saved = false;
            }
        }

        /// <summary>
        /// A one-element scale array is built from the selected IP and the TX/RX port boxes. The
        /// model text is fixed, and the remaining scale fields are zero or empty.
        /// </summary>
        private DibalScale[] GetScales()
        {
            try
            {
                // This first array is replaced by the one that ToArray returns.
                DibalScale[] arrDibalScale = new DibalScale[1];

                ArrayList array = new ArrayList();

                // Empty or non-numeric port text makes Convert.ToInt32 throw. The catch then shows
                // the message and returns null to Save.
                DibalScale scl = new DibalScale(0,
                    cmbIPs.Text,
                    Convert.ToInt32(txtTXPort.Text),
                    Convert.ToInt32(txtRXPort.Text),
                    "500RANGE",
                    string.Empty,
                    string.Empty,
                    0,
                    string.Empty
                    );

                array.Add(scl);

                // ToArray with the struct type gives a typed DibalScale array of length 1, as the
                // native call expects.
                arrDibalScale = (DibalScale[])array.ToArray(typeof(DibalScale));
                return arrDibalScale;
            }
            catch(Exception exception)
            {
                MyMessageBox.Show(exception.Message, "خطا", MyMessageBoxIcon.Error);
                // The error has already been shown here, and Save receives null in place of an
                // array.
                return null;
            }
        }

        private DibalItem2[] GetItems(int cashDibalID)
        {
            try
            {
                // This runs when no list has been loaded yet for a scale.
                if (_dtGoods == null)
                    return null;

                DibalItem2 item;
                // This array is only returned when there are no rows. Otherwise the loop replaces
                // it.
                DibalItem2[] arrPluItems = new DibalItem2[_dtGoods.Rows.Count];


                ArrayList array = new ArrayList();

                // These values are shared by every item. Only code, key, price, type and itemName
                // are set again for each row.
                char action = 'M';
                int code=0;
                int key=0;
                double price=0;
                string itemName=string.Empty;
                string itemName2=string.Empty;
                int type=0;
                int section=0;
                int labelFormat=0;
                int EAN13Format=0;
                int VATType=0;
                double offerPrice=0;
                // The two date fields go out as ten '0' characters, not as empty strings.
                string expiryDate=new string('0', 10);
                string extraDate=new string('0', 10);
                double tare=0;
                string EANScanner=string.Empty;
                int productClass=0;
                int productDirectNumber=0;
                int alterPrice=0;
                string textG=string.Empty;

                for (int i = 0; i < _dtGoods.Rows.Count; i++)
                {
                    // Each row's GoodID is cast to Guid and the good is reloaded, so the code,
                    // price and unit come from current data, not from the grid.
                    Guid goodID = (Guid)_dtGoods.Rows[i]["GoodID"];
                    Good good = Good.Load(goodID);

                    // int.TryParse resets code to 0 on failure, so a non-numeric good code, or one
                    // beyond int range, is sent as 0 rather than keeping the previous item's code.
                    int.TryParse(good.GoodCode, out code);
                    // The Row column is the scale memory key number the staff arranged in the
                    // selected grid.
                    int.TryParse(_dtGoods.Rows[i]["Row"].ToString(), out key);

                    price = 0;
                    // A missing price property value leaves price at the 0 set just above.
                    if (good.Properties[BaseObjects.GoodUnitPricePropertyID].Value != null)
                        double.TryParse(good.Properties[BaseObjects.GoodUnitPricePropertyID].Value.ToString(), out price);
                    // Stored unit prices are divided by 100 before sending, e.g. 125000 goes out
                    // as 1250. Zero, negative, missing or unparsable prices are sent unchanged,
                    // which means 0 for missing or unparsable values.
                    if (price > 0) price = price / 100;

                    // Unit type rule: 0 means weighed by kilo and 1 means counted. The
                    // default-unit option compares the good's main unit with KiloClassID as
                    // upper-cased text. The kilo option forces 0, and the remaining option forces
                    // 1.
                    if (rdoDefaultUnit.Checked)
                    {
                        // When the default option is chosen, a missing main unit value makes
                        // ToString throw. The exception reaches Save through the catch below.
                        if (good.Properties[BaseObjects.GoodMainUnitPropertyID].Value.ToString().ToUpper() == BaseObjects.KiloClassID.ToString().ToUpper())
                        {
                            type = 0;
                        }
                        else
                        {
                            type = 1;
                        }
                    }
                    else if (rdoKiloUnit.Checked)
                    {
                        type = 0;
                    }
                    else
                    {
                        type = 1;
                    }

                    // The name is sent as stored on the good.
                    itemName = good.GoodName;

                    // Arguments go in the constructor's order, which follows the field layout the
                    // library reads.
                    item = new DibalItem2(
                        action,
                        code,
                        key,
                        price,
                        itemName,
                        itemName2,
                        type,
                        section,
                        labelFormat,
                        EAN13Format,
                        VATType,
                        offerPrice,
                        expiryDate,
                        extraDate,
                        tare,
                        EANScanner,
                        productClass,
                        productDirectNumber,
                        alterPrice,
                        textG);

                    array.Add(item);

                          // The array is rebuilt on every pass, so after the loop it holds one
                          // item per row. With zero rows the loop never runs, and the zero-length
                          // array allocated above is returned.
                          arrPluItems = (DibalItem2[])array.ToArray(typeof(DibalItem2));

                    // The memory key is stored for this good under cashDibalID while the items are
                    // built, before Save calls ItemsSend2. So the stored list is written even if
                    // the send afterwards throws.
                    CreateDibalPLUGoodsListClass.Insert(key,goodID, cashDibalID);
                }

                // The array has one item per row of _dtGoods, in the table's row order, not in key
                // order.
                return arrPluItems;
            }
            catch (Exception ex)
            {
                // Every failure is passed on to Save, which shows the message.
                throw ex;
            }
        }


        #endregion

        #region Disposing

        /// <summary>
        /// Clearing the static field here is what lets Constructor create a new form after this one
        /// closes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // The stored instance is disposed, which is this form when it was opened through
            // Constructor.
            if (_createPLUGoodsListFormInstance != null)
            {
                _createPLUGoodsListFormInstance.Dispose(true);
            }

            // Clearing the field lets the next Constructor call build a new form.
            _createPLUGoodsListFormInstance = null;

            // The base class raises Closed after the instance has been cleared.
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null and only the base
            // disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container. Nothing in InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The toolbar's edit, cancel, save, refresh, exit and help events are wired to this form's
        /// handlers in InitializeComponent.
        /// </summary>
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
        /// <summary>
        /// Shows _dtGoods, sorted by its Row key column.
        /// </summary>
        private ExtendedGridEX.GridEXView gridEXSelectedGoods;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        /// <summary>
        /// A drop-down list with no free text, bound in the refresh handler. Its Text is the IP
        /// sent to the scale.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbIPs;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShowGoods;
        /// <summary>
        /// GetItems tests the default option first, then kilo. Any other state, this option
        /// included, sends every good as counted.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoQuantityUnit;
        private System.Windows.Forms.RadioButton rdoKiloUnit;
        /// <summary>
        /// Checked by default, so each good's own main unit decides its type unless the user picks
        /// another option.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoDefaultUnit;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCopy;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnDown;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnUp;
        /// <summary>
        /// Shows the goods of the first selected group. Its GoodID column is hidden but read by the
        /// add buttons.
        /// </summary>
        private ExtendedGridEX.GridEXView gridEXAllGoods;
        /// <summary>
        /// Both port boxes are disabled and filled only from the selected scale row. GetScales
        /// parses them when sending.
        /// </summary>
        private System.Windows.Forms.TextBox txtTXPort;
        private System.Windows.Forms.TextBox txtRXPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Filled from the PCIP column when a scale is selected.
        /// </summary>
        private ValvoTo.UserControls.Global.IPTextBoxUserControl txtPCIP;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// The group tree, the table panel and the search box start disabled, and only Edit enables
        /// them. The combo's SelectedIndexChanged is wired here, so binding the combo in refresh
        /// fires the handler, which _bRaiseEvent holds off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendDibalPLUFileForm));
            this.showGoodGroupsUserControl1 = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTXPort = new System.Windows.Forms.TextBox();
            this.txtRXPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPCIP = new ValvoTo.UserControls.Global.IPTextBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCopy = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.rdoQuantityUnit = new System.Windows.Forms.RadioButton();
            this.rdoKiloUnit = new System.Windows.Forms.RadioButton();
            this.rdoDefaultUnit = new System.Windows.Forms.RadioButton();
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
            this.panel1.Controls.Add(this.txtTXPort);
            this.panel1.Controls.Add(this.txtRXPort);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtPCIP);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.btnCopy);
            this.panel1.Controls.Add(this.rdoQuantityUnit);
            this.panel1.Controls.Add(this.rdoKiloUnit);
            this.panel1.Controls.Add(this.rdoDefaultUnit);
            this.panel1.Controls.Add(this.btnShowGoods);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbIPs);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(770, 174);
            this.panel1.TabIndex = 1;
            // 
            // txtTXPort
            // 
            this.txtTXPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTXPort.Enabled = false;
            this.txtTXPort.Location = new System.Drawing.Point(332, 45);
            this.txtTXPort.Name = "txtTXPort";
            this.txtTXPort.Size = new System.Drawing.Size(100, 21);
            this.txtTXPort.TabIndex = 28;
            // 
            // txtRXPort
            // 
            this.txtRXPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRXPort.Enabled = false;
            this.txtRXPort.Location = new System.Drawing.Point(332, 13);
            this.txtRXPort.Name = "txtRXPort";
            this.txtRXPort.Size = new System.Drawing.Size(100, 21);
            this.txtRXPort.TabIndex = 27;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(439, 49);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = ":پورت TX";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(438, 17);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = ":پورت RX";
            // 
            // txtPCIP
            // 
            this.txtPCIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPCIP.Enabled = false;
            this.txtPCIP.Location = new System.Drawing.Point(508, 45);
            this.txtPCIP.Mask = "###.###.###.###";
            this.txtPCIP.Name = "txtPCIP";
            this.txtPCIP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPCIP.Size = new System.Drawing.Size(161, 21);
            this.txtPCIP.TabIndex = 26;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(675, 49);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(59, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = ":کامپیوتر IP";
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCopy.ImageSize = new System.Drawing.Size(24, 12);
            this.btnCopy.Location = new System.Drawing.Point(115, 10);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(99, 26);
            this.btnCopy.TabIndex = 25;
            this.btnCopy.Text = "کپی کالاها";
            this.btnCopy.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // rdoQuantityUnit
            // 
            this.rdoQuantityUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoQuantityUnit.AutoSize = true;
            this.rdoQuantityUnit.Location = new System.Drawing.Point(160, 151);
            this.rdoQuantityUnit.Name = "rdoQuantityUnit";
            this.rdoQuantityUnit.Size = new System.Drawing.Size(193, 17);
            this.rdoQuantityUnit.TabIndex = 24;
            this.rdoQuantityUnit.Text = "همه کالاها عددی در نظر گرفته شوند";
            this.rdoQuantityUnit.UseVisualStyleBackColor = true;
            // 
            // rdoKiloUnit
            // 
            this.rdoKiloUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoKiloUnit.AutoSize = true;
            this.rdoKiloUnit.Location = new System.Drawing.Point(359, 151);
            this.rdoKiloUnit.Name = "rdoKiloUnit";
            this.rdoKiloUnit.Size = new System.Drawing.Size(197, 17);
            this.rdoKiloUnit.TabIndex = 23;
            this.rdoKiloUnit.Text = "همه کالاها کیلویی در نظر گرفته شوند";
            this.rdoKiloUnit.UseVisualStyleBackColor = true;
            // 
            // rdoDefaultUnit
            // 
            this.rdoDefaultUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoDefaultUnit.AutoSize = true;
            this.rdoDefaultUnit.Checked = true;
            this.rdoDefaultUnit.Location = new System.Drawing.Point(562, 151);
            this.rdoDefaultUnit.Name = "rdoDefaultUnit";
            this.rdoDefaultUnit.Size = new System.Drawing.Size(202, 17);
            this.rdoDefaultUnit.TabIndex = 22;
            this.rdoDefaultUnit.TabStop = true;
            this.rdoDefaultUnit.Text = "واحد تعریف شده کالا در نظر گرفته شود";
            this.rdoDefaultUnit.UseVisualStyleBackColor = true;
            // 
            // btnShowGoods
            // 
            this.btnShowGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnShowGoods.ImageSize = new System.Drawing.Size(24, 12);
            this.btnShowGoods.Location = new System.Drawing.Point(220, 10);
            this.btnShowGoods.Name = "btnShowGoods";
            this.btnShowGoods.Size = new System.Drawing.Size(99, 26);
            this.btnShowGoods.TabIndex = 5;
            this.btnShowGoods.Text = "نمایش کالاها";
            this.btnShowGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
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
            this.cmbIPs.SelectedIndexChanged += new System.EventHandler(this.cmbSclaeIP_SelectedIndexChanged);
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Count = new decimal(new int[] { 1, 0, 0, 0 });
            this.goodTextBoxUserControl1.Enabled = false;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(21, 117);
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
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 211);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 259F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(770, 259);
            this.tableLayoutPanel1.TabIndex = 237;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridEXAllGoods);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(438, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(329, 253);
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
            this.gridEXAllGoods.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.gridEXAllGoods.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXAllGoods.GroupByBoxVisible = true;
            this.gridEXAllGoods.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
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
            this.gridEXAllGoods.Size = new System.Drawing.Size(329, 228);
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
            this.panel3.Size = new System.Drawing.Size(329, 253);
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
            this.gridEXSelectedGoods.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.gridEXSelectedGoods.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXSelectedGoods.GroupByBoxVisible = true;
            this.gridEXSelectedGoods.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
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
            this.gridEXSelectedGoods.Size = new System.Drawing.Size(329, 228);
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
            this.panel4.Size = new System.Drawing.Size(94, 253);
            this.panel4.TabIndex = 0;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDown.Image = global::ValvoTo.Properties.Resources.Down3;
            this.btnDown.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDown.ImageSize = new System.Drawing.Size(35, 32);
            this.btnDown.Location = new System.Drawing.Point(7, 150);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(80, 41);
            this.btnDown.TabIndex = 4;
            this.btnDown.ToolTipText = "اضافه کردن کالای انتخال شده";
            this.btnDown.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUp.Image = global::ValvoTo.Properties.Resources.Up3;
            this.btnUp.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnUp.ImageSize = new System.Drawing.Size(35, 32);
            this.btnUp.Location = new System.Drawing.Point(7, 106);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(80, 41);
            this.btnUp.TabIndex = 3;
            this.btnUp.ToolTipText = "اضافه کردن کالای انتخال شده";
            this.btnUp.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnRemoveGood
            // 
            this.btnRemoveGood.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemoveGood.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnRemoveGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnRemoveGood.ImageSize = new System.Drawing.Size(26, 26);
            this.btnRemoveGood.Location = new System.Drawing.Point(7, 194);
            this.btnRemoveGood.Name = "btnRemoveGood";
            this.btnRemoveGood.Size = new System.Drawing.Size(80, 41);
            this.btnRemoveGood.TabIndex = 2;
            this.btnRemoveGood.ToolTipText = "حذف کالای انتخاب شده";
            this.btnRemoveGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnRemoveGood.Click += new System.EventHandler(this.btnRemoveGood_Click);
            // 
            // btnAddGood
            // 
            this.btnAddGood.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddGood.Image = global::ValvoTo.Properties.Resources.PreviouseSmall;
            this.btnAddGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnAddGood.ImageSize = new System.Drawing.Size(45, 30);
            this.btnAddGood.Location = new System.Drawing.Point(7, 62);
            this.btnAddGood.Name = "btnAddGood";
            this.btnAddGood.Size = new System.Drawing.Size(80, 41);
            this.btnAddGood.TabIndex = 1;
            this.btnAddGood.ToolTipText = "اضافه کردن کالای انتخال شده";
            this.btnAddGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnAddGood.Click += new System.EventHandler(this.btnAddGood_Click);
            // 
            // btnAddAllGoods
            // 
            this.btnAddAllGoods.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddAllGoods.Image = global::ValvoTo.Properties.Resources.AddRange;
            this.btnAddAllGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnAddAllGoods.ImageSize = new System.Drawing.Size(40, 24);
            this.btnAddAllGoods.Location = new System.Drawing.Point(7, 18);
            this.btnAddAllGoods.Name = "btnAddAllGoods";
            this.btnAddAllGoods.Size = new System.Drawing.Size(80, 41);
            this.btnAddAllGoods.TabIndex = 0;
            this.btnAddAllGoods.ToolTipText = "اضافه کردن همه کالاها";
            this.btnAddAllGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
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
            this.toolbar1.Size = new System.Drawing.Size(773, 37);
            this.toolbar1.TabIndex = 1;
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbarUserControl1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbarUserControl1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbarUserControl1_HelpButtonClick);
            // 
            // SendDibalPLUFileForm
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
            this.Name = "SendDibalPLUFileForm";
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

        #endregion

        /// <summary>
        /// The DLL is resolved from the process search path when first called. The two count
        /// arguments tell the native side how many records to read, so each must equal its array's
        /// length.
        /// </summary>
        [DllImport("Dibalscop.dll")]
        private static extern IntPtr ItemsSend2(DibalScale[] myScales, int numberScales, DibalItem2[] myItems, int numberItems, int showWindow, int closeTime);
    }
}
