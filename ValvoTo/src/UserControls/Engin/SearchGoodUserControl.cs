/*
 * Provides a goods search screen. The user picks a group in the tree, then builds conditions one
 * row at a time from a property, an operation, a value and an AND or OR joiner, all held in
 * _dtCondition. CreateCondition redraws those rows as coloured text, and CreateSQLCondition turns
 * them into a SQL fragment that btnShow_Click passes to Good.SearchGood together with a group
 * filter and an optional store. The result grid gets an added Selected column, which the bulk
 * actions read. New must run before any condition handler, and the shared _bRaiseEvent flag mutes
 * handlers during programmatic changes.
 */
using System;
using MyMessageBoxNamespace;
using System.Drawing;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Store;
using System.Collections;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.Classes.Labeling;
using ValvoTo.Properties;
using Janus.Windows.GridEX;
using MyMessageBox = MyMessageBoxNamespace.MyMessageBox;

namespace ValvoTo.UserControls.Engin
{
    /// <summary>
    /// Most of the screen's state sits in its controls rather than in fields. The selected group,
    /// the selected Property object and the editors placed in the value panels are all read back by
    /// the handlers when they need them. Only the condition table, the event flag and the dialog
    /// switch are kept as members.
    /// </summary>
    public class SearchGoodUserControl : Global.ForInheritUserControl
    {
        /// <summary>
        /// Each member selects one case of the switch in RefreshCondition. PropertyID, Operation
        /// and Value fill columns of the last row. AND and OR stamp its joiner, and Delete removes
        /// it.
        /// </summary>
        public enum RefreshWhat
        {
            PropertyID = 1,
            Operation = 3,
            Value = 4,
            AND = 5,
            OR = 6,
            Delete = 7,
        }

        /// <summary>
        /// Gives the column names of _dtCondition. Every read and write goes through ToString(), so
        /// renaming a member renames the column everywhere at once. The numbers assigned to the
        /// members are not read by this class.
        /// </summary>
        public enum TableColumnName
        {
            PropertyID = 1,
            PropertyName = 2,
            PropertyType = 3,
            Operation = 4,
            /// <summary>
            /// Value1 and Value2 are mostly the display text, and RealValue1 and RealValue2 the
            /// text used for SQL. For a Boolean, Value1 keeps the raw value, such as True, while
            /// RealValue1 holds "1". For a group reference, Value1 can hold the referenced good's
            /// name instead of its stored value.
            /// </summary>
            Value1 = 5,
            Value2 = 6,
            RealValue1 = 7,
            RealValue2 = 8,
            /// <summary>
            /// Holds "AND" or "OR" once btnAnd_Click or btnOr_Click closes the row. An empty AO is
            /// how the handlers recognise the row that is still being built, and such a row is
            /// reused or dropped rather than kept.
            /// </summary>
            AO = 9,
            /// <summary>
            /// Holds the property's IsCode flag as text, because the column is untyped.
            /// CreateCondition parses it back with bool.TryParse to decide whether numeric values
            /// get a thousands format.
            /// </summary>
            IsCode = 10,
        }

        /// <summary>
        /// Besides the comparison operators, the first three members serve other roles. NON stands
        /// for a row with no operation yet in CreateCondition. The names Text and Value are reused
        /// as the two column names of the operation list built by RefreshOperation, which leaves
        /// all three out of that list.
        /// </summary>
        public enum Operations
        {
            NON = 0,
            Text = 1,
            Value = 2,
            Equal = 3,
            NotEqual = 4,
            Includ = 5,
            StartWith = 6,
            EndWith = 7,
            BigThan = 8,
            LessThan = 9,
            BigEqual = 10,
            LessEqual = 11,
            Between = 12,
            OutBetween = 13,
            IsEmpty = 14,
            NotEmpty = 15
        }

        /// <summary>
        /// When true, double-clicking a result row hands that good to a hosting SearchGoodForm and
        /// closes the form. When false, a double-click selects nothing for the host.
        /// </summary>
        public bool IsShowDialog { get; set; }

        /// <summary>
        /// Holds one row per condition in the order entered, and the last row is the one being
        /// edited. It stays null until the toolbar's New handler runs. The combo handlers read its
        /// Rows without a null check, so New must have run before those handlers fire.
        /// </summary>
        private DataTable _dtCondition = null;

        /// <summary>
        /// When false, the property, operation and select-all handlers return at once, and
        /// AfterSelectRow only resets its display. It is a plain flag, not a count.
        /// RefreshOperation and RefreshProperties set it back to true when they finish, even if
        /// their caller had cleared it before calling them.
        /// </summary>
        bool _bRaiseEvent = true;
        /// <summary>
        /// Builds the controls and shows the single-value panel while the two-value range panel
        /// stays hidden. It then attaches the tree and grid events that InitializeComponent does
        /// not wire.
        /// </summary>
        public SearchGoodUserControl()
        {
            InitializeComponent();

            pnlControl.Visible = true;
            pnlControl2.Visible = false;

            showGoodGroupsUserControl1.MainTreeView.AfterSelect += showGoodGroupsUserControl1_AfterSelect;
            // Both a mouse click and a selection change run AfterSelectRow, so a click that also
            // moves the selection loads the row's good twice.
            extendedGridEXView1.MainGridEX.MouseClick += MainGridEX_MouseClick;
            extendedGridEXView1.MainGridEX.SelectionChanged += MainGridEX_SelectionChanged;
        }

        /// <summary>
        /// Loads the data once the control is shown. The toolbar Refresh fills the tree, the stores
        /// and the properties, and the toolbar New then creates an empty condition table. This
        /// order matters, because the property handler called further down reads _dtCondition.Rows
        /// without checking for null.
        /// </summary>
        private void SearchGoodUserControl_Load(object sender, EventArgs e)
        {
            if (ValvoToUtilityClass.DesighnMode == true)
            {
                return;
            }

            // The property combo has no selected item at this point, so this call returns without
            // touching the operation list.
            this.RefreshOperation();

            #region FormLoad Event
            toolbar1.RaiseRefreshEvent();
            toolbar1.RaiseNewEvent();

            if (cmbProperties.Items.Count > 0)
            {
                // RefreshProperties leaves the property combo on index -1. This call therefore
                // normally only disposes any editor in pnlControl, and it returns when it finds no
                // selected property.
                this.cmbProperties_SelectedIndexChanged(sender, e);
            }
            #endregion

            showGoodGroupsUserControl1.SendToBack();

            showGoodGroupsUserControl1.AllowSelectLeve = false;

            // A Pak value of 1 disables only the merge button. The group change, shared-property
            // edit and tag buttons stay available.
            if (RV2.Maduls.Pak == 1)
            {
                btnMergGood.Enabled = false;
            }
            // The link handler is attached here rather than in the constructor, so cardex links
            // respond only after Load has run.
            extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
        }

        /// <summary>
        /// Picking another group throws away the whole condition, because its rows refer to
        /// properties of the old group. The property list is then reloaded for the new group.
        /// </summary>
        private void showGoodGroupsUserControl1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // New runs before RefreshProperties, so the old editors and rows are gone before the
            // property combo is rebound with events switched off.
            toolbar1.RaiseNewEvent();
            this.RefreshProperties();
            // Both resets run with events on. The property reset usually changes nothing after
            // RefreshProperties. The operation reset reaches the operation handler, which finds no
            // selected property and writes no row.
            cmbProperties.SelectedIndex = -1;
            cmbOperation.SelectedIndex = -1;
        }

        /// <summary>
        /// Rebuilds the value editor for the newly chosen property. An unfinished last condition
        /// row has its property replaced by this choice rather than being kept.
        /// </summary>
        private void cmbProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvent == false)
            {
                return;
            }

            // Detaches the value-changed handler before disposing, so that an old editor does not
            // write into the condition row.
            for (int i = pnlControl.Controls.Count - 1; i >= 0; i--)
            {
                if (pnlControl.Controls[i] is MyControlContainerUserControl)
                {
                    ((MyControlContainerUserControl)pnlControl.Controls[i]).ProprtyValueChanged -= myControlContainer_ProprtyValueChanged;
                }
                // Every control in the panel is disposed, whatever its type. Only container
                // editors have a value-changed handler to detach first.
                pnlControl.Controls[i].Dispose();
            }

            // A last row with no AO was never completed with AND or OR, so it is dropped.
            if (_dtCondition.Rows.Count > 0)
            {
                if (_dtCondition.Rows[_dtCondition.Rows.Count - 1][TableColumnName.AO.ToString()].ToString() == string.Empty)
                {
                    _dtCondition.Rows.RemoveAt(_dtCondition.Rows.Count - 1);
                }
            }

            // The combo items are Property objects, so the selected item is the very object that
            // the new editor will edit.
            ValvoTo.Classes.Goods.Property dr = cmbProperties.SelectedItem as ValvoTo.Classes.Goods.Property;
            if (dr == null)
            {
                return;
            }
            // Clears any value left on the shared property object from an earlier search.
            dr.Value = null;
            dr.RefrenceValue = Guid.Empty;

            // The lblCount note is shown only while a Count property is chosen. RefreshCondition's
            // Delete step sets it the same way when it restores a row.
            if (dr.PropertyType == ValvoTo.PropertyTypeEnum.Count)
            {
                lblCount.Visible = true;
            }
            else
            {
                lblCount.Visible = false;
            }

            // The editor is given the selected Property itself, so whatever the user enters is
            // stored on that object. RefreshCondition's Value step later reads the value back
            // through cmbProperties.SelectedItem, not from the editor.
            MyControlContainerUserControl myControlContainer = new MyControlContainerUserControl(dr, true, dr.MultiValue);
            myControlContainer.ShowPropName = false;
            myControlContainer.Dock = DockStyle.Fill;
            pnlControl.Controls.Add(myControlContainer);
            // From now on, every edit rewrites the last row's value columns and redraws the
            // condition text.
            myControlContainer.ProprtyValueChanged += myControlContainer_ProprtyValueChanged;
            // Only this single-value editor gets the KeyDown handler. The two range editors built
            // for Between and OutBetween get only the value-changed handler.
            myControlContainer.KeyDown += myControlContainer_KeyDown;
            myControlContainer.BringToFront();
            myControlContainer.Focus();

            // Rebuilds the operations for this property's type with events off. A ComboBox bound
            // to a new DataSource moves to its first item, and Enum.GetValues lists members by
            // value, so a fresh row normally starts as Equal.
            this.RefreshOperation();
            // PropertyID must run first so that there is a row for the operation to be written
            // into.
            this.RefreshCondition(RefreshWhat.PropertyID, false);
            // Besides writing the operation, this step copies the editor's current value into
            // RealValue1 and redraws the text.
            this.RefreshCondition(RefreshWhat.Operation, true);
        }

        /// <summary>
        /// Enter on the goods-code editor ORs in this code and opens a fresh code editor, so
        /// several codes can be scanned in a row. Enter on any other editor runs the search.
        /// </summary>
        private void myControlContainer_KeyDown(object sender, KeyEventArgs e)
        {
            // Stays true unless the goods-code branch handles the key. In that case the search is
            // not started.
            bool bRetiveNormal = true;
            if (e.KeyCode == Keys.Return)
            {
                MyControlContainerUserControl myControlContainerUserControl = sender as MyControlContainerUserControl;
                if (myControlContainerUserControl != null)
                {
                    if (myControlContainerUserControl.Property.PropertyID == ValvoTo.Classes.Global.BaseObjects.GoodCodePropertyID)
                    {
                        // btnOr closes the current code row with OR after filling in any missing
                        // operation or value. Calling the property handler next leaves that closed
                        // row alone, clears the shared property's value and inserts a new row for
                        // the same property. For example, entering code A, then Enter, then code
                        // B, then Enter leaves the rows A OR and B OR, plus a third row being
                        // built.
                        this.btnOr.PerformClick();
                        myControlContainerUserControl.Focus();

                        this.cmbProperties_SelectedIndexChanged(sender, e);


                        bRetiveNormal = false;
                    }
                }
                if (bRetiveNormal == true)
                {
                    btnShow.PerformClick();
                }
            }
        }

        /// <summary>
        /// The property argument is not read. The Value step rereads either the selected property,
        /// which the single editor writes into, or the two range editors from their panels.
        /// </summary>
        private void myControlContainer_ProprtyValueChanged(Classes.Goods.Property property)
        {
            RefreshCondition(RefreshWhat.Value, true);
        }

        private void cmbOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvent == false)
            {
                return;
            }

            // An operation picked before any row exists first creates the row through the property
            // handler.
            if (_dtCondition.Rows.Count == 0)
            {
                this.cmbProperties_SelectedIndexChanged(sender, e);
            }

            // Writes the chosen operation into the last row and redraws the text. For IsEmpty and
            // NotEmpty this also removes the value editors. For Between and OutBetween it swaps in
            // the two range editors.
            this.RefreshCondition(RefreshWhat.Operation, true);
        }

        /// <summary>
        /// Reloads the groups, the stores and the properties with combo events switched off, so
        /// that no condition rows are written during the reload.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            _bRaiseEvent = false;

            // Rebinds the tree to the global group list. The first root node is then passed to
            // SelectedNode, so a group is current after the refresh.
            showGoodGroupsUserControl1.DataSource = BaseObjects.GoodsGroup;
            if (showGoodGroupsUserControl1.MainTreeView.Nodes.Count > 0)
            {
                showGoodGroupsUserControl1.SelectedNode = showGoodGroupsUserControl1.MainTreeView.Nodes[0];
            }

            // Fills the store combo from StoreClass.GetAllStores, showing StoreName and using
            // StoreID as the value. btnShow_Click reads that value as a Guid.
            cmbStore.DataSource = StoreClass.GetAllStores(true, false);
            cmbStore.DisplayMember = StoreClass.Fields.StoreName.ToString();
            cmbStore.ValueMember = StoreClass.Fields.StoreID.ToString();
            // Selecting the sale store may fail if it is not in the list. The failure is ignored
            // and the first store stays selected.
            try
            {
                cmbStore.SelectedValue = BaseObjects.SaleStoreID;
            }
            catch { }

            // RefreshProperties turns _bRaiseEvent back on when it finishes, so the reset below
            // only repeats that.
            RefreshProperties();

            _bRaiseEvent = true;
            // Resets the toolbar mode at the end, as the New, Edit, Delete and Print handlers also
            // do.
            toolbar1.Mode = ToolbarMode.None;
        }

        /// <summary>
        /// Starts a new, empty condition. The table's columns follow the TableColumnName values by
        /// name, and both the Delete step and CreateSQLCondition cast PropertyType and Operation
        /// back from these typed columns.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            // Any earlier condition is discarded here. The new table starts with the same columns
            // and no rows.
            if (_dtCondition != null) { _dtCondition.Dispose(); }
            _dtCondition = null;

            _dtCondition = new DataTable();
            // Columns added without a type are string columns. PropertyID, the value columns and
            // IsCode therefore hold text, and a Guid or bool assigned to them is stored in string
            // form.
            _dtCondition.Columns.Add(TableColumnName.PropertyID.ToString());
            _dtCondition.Columns.Add(TableColumnName.PropertyName.ToString());
            _dtCondition.Columns.Add(TableColumnName.PropertyType.ToString(), typeof(PropertyTypeEnum));
            _dtCondition.Columns.Add(TableColumnName.Operation.ToString(), typeof(Operations));
            _dtCondition.Columns.Add(TableColumnName.Value1.ToString());
            _dtCondition.Columns.Add(TableColumnName.Value2.ToString());
            _dtCondition.Columns.Add(TableColumnName.RealValue1.ToString());
            _dtCondition.Columns.Add(TableColumnName.RealValue2.ToString());
            _dtCondition.Columns.Add(TableColumnName.AO.ToString());
            _dtCondition.Columns.Add(TableColumnName.IsCode.ToString());

            // Resets the displayed text to the same header that CreateCondition writes before it
            // lists the rows.
            txtShowCondition.Clear();
            txtShowCondition.Text = "شرط:";
            txtShowCondition.Text += Environment.NewLine;

            pnlControl.Visible = true;
            pnlControl2.Visible = false;

            // Removes the single editor and both range editors, so no value from the last
            // condition stays on screen.
            for (int i = pnlControl.Controls.Count - 1; i >= 0; i--)
            {
                pnlControl.Controls[i].Dispose();
            }

            for (int i = pnlValue1.Controls.Count - 1; i >= 0; i--)
            {
                pnlValue1.Controls[i].Dispose();
            }

            for (int i = pnlValue2.Controls.Count - 1; i >= 0; i--)
            {
                pnlValue2.Controls[i].Dispose();
            }

            lblCount.Visible = false;

            // The table is already rebuilt at this point. That matters because resetting the
            // indexes with events on runs the combo handlers, and those handlers read
            // _dtCondition.Rows.
            cmbProperties.SelectedIndex = -1;
            cmbOperation.SelectedIndex = -1;

            // Clears the result grid as well, so New empties both the condition and the results.
            extendedGridEXView1.MainGridEX.DataSource = null;
            extendedGridEXView1.MainGridEX.RetrieveStructure();

            toolbar1.Mode = ToolbarMode.None;
        }

        /// <summary>
        /// Edit, delete, print, double-click and row-select all accept a current row only if its
        /// GoodID cell holds a Guid.
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            // Stays Guid.Empty unless the current row has a GoodID cell that holds a Guid. Any
            // other case leads to the warning below.
            Guid goodID = Guid.Empty;
            if (extendedGridEXView1.CurrentRow != null)
            {
                if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()] != null)
                {
                    if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value != null)
                    {
                        if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value is Guid)
                        {
                            goodID = ((Guid)extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value);
                        }
                    }
                }
            }

            if (goodID != Guid.Empty)
            {
                Classes.Goods.Good goodClass = ValvoTo.Classes.Goods.Good.Load(goodID);
                if (goodClass != null)
                {
                    Forms.Engin.UpdateGoodForm updateGoodForm = new Forms.Engin.UpdateGoodForm(goodClass, true);
                    // A form that is already disposed cannot be shown, so the dialog is skipped in
                    // that case. The form is still disposed below.
                    if (updateGoodForm.IsDisposed == false)
                    {
                        if (updateGoodForm.ShowDialog() == DialogResult.OK)
                        {
                            // Only an OK result reruns the search. The rerun reloads the grid with
                            // the saved values under the current condition.
                            btnShow.PerformClick();
                        }
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    updateGoodForm.Dispose();
                }
            }
            else
            {
                MyMessageBox.Show("لطفا ابتدا کالای مورد نظر را انتخاب نمایید", "خطا", MyMessageBoxIcon.Warning);
            }
            toolbar1.Mode = ToolbarMode.None;
        }

        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            Guid goodID = Guid.Empty;
            if (extendedGridEXView1.CurrentRow != null)
            {
                if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()] != null)
                {
                    if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value != null)
                    {
                        if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value is Guid)
                        {
                            goodID = ((Guid)extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value);
                        }
                    }
                }
            }

            if (goodID != Guid.Empty)
            {
                // Nothing is deleted unless the user answers Yes to the confirmation text built by
                // GetDeleteMessage.
                if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("کالا"), "حذف",
                        MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // On failure, the message from MethodReturn is shown when it has one, and
                    // otherwise a stock message from MyStrings.
                    MethodReturn methodReturn = Classes.Goods.Good.Delete(goodID, false);
                    if (methodReturn.WorkProperly == true)
                    {
                        // Refreshes the group's cached goods before the search runs again, so the
                        // deleted good no longer appears.
                        showGoodGroupsUserControl1.SelectedGroup.RefreshGoods();
                        btnShow.PerformClick();
                        // This is followed by a reset to None further down on every path.
                        toolbar1.Mode = ToolbarMode.Delete;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(methodReturn.Message))
                        {
                            MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                        }
                        else
                        {
                            MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                        }
                    }
                }
            }
            else
            {
                MyMessageBox.Show("لطفا ابتدا کالای مورد نظر را انتخاب نمایید", "خطا", MyMessageBoxIcon.Warning);
            }
            toolbar1.Mode = ToolbarMode.None;
        }

        /// <summary>
        /// A 31x17 label design prints every ticked row through the label form. Any other size
        /// prints only the current row directly. A width or height that fails to parse counts as 0
        /// and goes to the second path.
        /// </summary>
        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
            DataTable dtLabelDesign = LabelDesignClass.GetCurrentDesign(false, false);
            // The design must exist, and its first row's ID must be a Guid. Otherwise nothing is
            // printed, and the mode is reset before the method returns.
            if (dtLabelDesign == null || dtLabelDesign.Rows.Count == 0 ||
                !(dtLabelDesign.Rows[0][LabelDesignClass.Fields.ID.ToString()] is Guid))
            {
                MyMessageBox.Show("طرح لیبل یافت نشد", "هشدار", MyMessageBoxIcon.Warning);
                toolbar1.Mode = ToolbarMode.None;
                return;
            }

            int labelWidth;
            int.TryParse(dtLabelDesign.Rows[0][LabelDesignClass.Fields.Width.ToString()].ToString(), out labelWidth);
            int labelHeight;
            int.TryParse(dtLabelDesign.Rows[0][LabelDesignClass.Fields.Height.ToString()].ToString(), out labelHeight);

            // For example, a 31 by 17 design collects every ticked good into one GoodLabelForm. A
            // 40 by 17 design prints only the current row.
            if (labelWidth == 31 && labelHeight == 17)
            {
                GoodCollection goodCollection = new GoodCollection();
                foreach (GridEXRow gridEXRow in extendedGridEXView1.MainGridEX.GetRows())
                {
                    bool bSelected = false;
                    // The Selected cell holds a bool, so its text is True or False. A null cell
                    // counts as unticked.
                    if (gridEXRow.Cells["Selected"].Value != null)
                    {
                        bool.TryParse(gridEXRow.Cells["Selected"].Value.ToString(), out bSelected);
                    }
                    if (bSelected == true)
                    {
                        // Unlike the other paths, this one does not check that GoodID is a Guid
                        // before casting.
                        Classes.Goods.Good good = Classes.Goods.Good.Load((Guid)gridEXRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value);
                        if (good != null)
                        {
                            goodCollection.Add(good);
                        }
                    }
                }

                // The label form is opened with whatever was collected, which is an empty
                // collection when no row is ticked.
                Forms.GoodTag.GoodLabelForm goodLabelForm = new Forms.GoodTag.GoodLabelForm(goodCollection);
                goodLabelForm.ShowDialog();
            }
            else
            {
                Guid goodID = Guid.Empty;
                if (extendedGridEXView1.CurrentRow != null)
                {
                    if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()] != null)
                    {
                        if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value != null)
                        {
                            if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value is Guid)
                            {
                                goodID = ((Guid)extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value);
                            }
                        }
                    }
                }

                if (goodID != Guid.Empty)
                {
                    Classes.Goods.Good good = Classes.Goods.Good.Load(goodID);
                    if (good != null)
                    {
                        PrintLabelClass printLabelClass = new PrintLabelClass();
                        // Prints at once without opening any form, passing a Graphics object
                        // created from this control.
                        printLabelClass.PrintLabel(good, this.CreateGraphics(), false, false, 0);
                    }
                    else
                    {
                        MyMessageBox.Show("لطفا ابتدا کالای مورد نظر را انتخاب نمایید", "خطا", MyMessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MyMessageBox.Show("لطفا ابتدا کالای مورد نظر را انتخاب نمایید", "خطا", MyMessageBoxIcon.Warning);
                }
            }
            toolbar1.Mode = ToolbarMode.None;
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Closes whatever form hosts the control. Nothing happens if the control has no form.
            Form parentForm = this.FindForm();

            if (parentForm != null)
            {
                parentForm.Close();
            }
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Opens the help form without blocking, so the search stays usable while the form is
            // open.
            Forms.Help.GoodSearchHelpForm helpForm = new Forms.Help.GoodSearchHelpForm();
            helpForm.Show();
        }

        /// <summary>
        /// Completes the last row, filling in the property, operation and value where they are
        /// missing, then closes it with AND. A row is only complete once its AO is set. The next
        /// property choice therefore starts a new row.
        /// </summary>
        private void btnAnd_Click(object sender, EventArgs e)
        {
            // Both guards return without closing any row. When this runs from btnShow_Click, the
            // SQL is then built from the rows as they stand.
            if (_dtCondition == null)
            {
                return;
            }

            if (cmbProperties.SelectedValue == null)
            {
                return;
            }

            // Compares case-insensitively because the row stores the GUID as text, while
            // SelectedValue is a Guid.
            if ((_dtCondition.Rows.Count == 0) || (_dtCondition.Rows[_dtCondition.Rows.Count - 1][TableColumnName.PropertyID.ToString()].ToString().ToUpper() != cmbProperties.SelectedValue.ToString().ToUpper()))
            {
                // When the last row already holds the selected property, no row is added and that
                // row is closed again. For example, pressing AND twice on the row P = 5 leaves one
                // row, still P = 5 AND. Pressing OR afterwards turns its joiner into OR.
                this.RefreshCondition(RefreshWhat.PropertyID, false);
            }

            if (_dtCondition.Rows.Count > 0)
            {
                // An empty Operation means no operation was ever written to this row. The
                // Operation step copies the current combo choice into it.
                if (_dtCondition.Rows[_dtCondition.Rows.Count - 1][TableColumnName.Operation.ToString()].ToString() == string.Empty)
                {
                    RefreshCondition(RefreshWhat.Operation, false);
                }
            }

            if (_dtCondition.Rows.Count > 0)
            {
                // RealValue1 is also empty for IsEmpty and NotEmpty rows, so the Value step runs
                // for them too. The SQL for those two operations does not read the value.
                if (_dtCondition.Rows[_dtCondition.Rows.Count - 1][TableColumnName.RealValue1.ToString()].ToString() == string.Empty)
                {
                    RefreshCondition(RefreshWhat.Value, false);
                }
            }

            // Only this last call passes true, so the condition text is redrawn once, with the
            // joiner already in place.
            RefreshCondition(RefreshWhat.AND, true);
        }

        /// <summary>
        /// Does the same as btnAnd_Click, but closes the row with OR.
        /// </summary>
        private void btnOr_Click(object sender, EventArgs e)
        {
            if (_dtCondition == null)
            {
                return;
            }

            if (cmbProperties.SelectedValue == null)
            {
                return;
            }

            if ((_dtCondition.Rows.Count == 0) || (_dtCondition.Rows[_dtCondition.Rows.Count - 1][TableColumnName.PropertyID.ToString()].ToString().ToUpper() != cmbProperties.SelectedValue.ToString().ToUpper()))
            {
                RefreshCondition(RefreshWhat.PropertyID, false);
            }

            if (_dtCondition.Rows.Count > 0)
            {
                if (_dtCondition.Rows[_dtCondition.Rows.Count - 1][TableColumnName.Operation.ToString()].ToString() == string.Empty)
                {
                    RefreshCondition(RefreshWhat.Operation, false);
                }
            }

            if (_dtCondition.Rows.Count > 0)
            {
                if (_dtCondition.Rows[_dtCondition.Rows.Count - 1][TableColumnName.RealValue1.ToString()].ToString() == string.Empty)
                {
                    RefreshCondition(RefreshWhat.Value, false);
                }
            }

            // Passing true redraws the text, with the last row now ending in the OR joiner.
            RefreshCondition(RefreshWhat.OR, true);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removes the last row, whether it is complete or still being built, and loads the row
            // before it back into the editors.
            RefreshCondition(RefreshWhat.Delete, true);
        }

        /// <summary>
        /// Runs the search. The row being built is closed with AND and combo events are held back,
        /// so the closing step does not rebuild the editor.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // This is set while events are still on. If the box was ticked, unticking it also
            // unticks the rows of the previous result before they are replaced.
            chkSelectAll.Checked = false;
            _bRaiseEvent = false;
            // The AND stamped here never reaches the SQL as a joiner. It still completes the row,
            // so a property chosen afterwards starts a new row rather than replacing this one.
            btnAnd.PerformClick();
            _bRaiseEvent = true;

            string strCondition = CreateSQLCondition();
            // Shows no results when no group is selected or the condition is empty.
            if (showGoodGroupsUserControl1.SelectedGroup != null)
            {
                if (strCondition != string.Empty)
                {

                    Guid storeID = Guid.Empty;
                    // Guid.Empty as the store means stock is not limited to one store.
                    if (chkIgnorStore.Checked == false)
                    {
                        // When no store is selected, SelectedValue is not a Guid, so storeID stays
                        // empty even with the box unticked.
                        if (cmbStore.SelectedValue is Guid)
                        {
                            storeID = (Guid)cmbStore.SelectedValue;
                        }
                    }

                    // Holds the group filter. It is empty for the top-level groups, an OR chain
                    // from GetGroupsWhere for a group and its descendants, or a single GroupID
                    // equality when sub-groups are excluded.
                    string sWhereGroup = string.Empty;
                    if (chkAllChildGroups.Checked == true)
                    {
                        // The top-level groups get no group filter at all, so the search covers
                        // every good.
                        if (showGoodGroupsUserControl1.SelectedGroup.GroupID != BaseObjects.BaseGoodGroupID &&
                            showGoodGroupsUserControl1.SelectedGroup.GroupID != BaseObjects.GoodGroupID)
                        {
                            if (showGoodGroupsUserControl1.SelectedNode != null)
                            {
                                if (showGoodGroupsUserControl1.SelectedNode.Tag is ValvoTo.Classes.Goods.GroupCollection)
                                {
                                    // The node's Tag must hold a GroupCollection. If it does not,
                                    // sWhereGroup stays empty and the search runs without a group
                                    // filter.
                                    ValvoTo.Classes.Global.ValvoToUtilityClass.GetGroupsWhere((ValvoTo.Classes.Goods.GroupCollection)showGoodGroupsUserControl1.SelectedNode.Tag, "tblGoods.", ref sWhereGroup);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Excludes sub-groups by matching only the selected group's own ID,
                        // written as quoted text.
                        sWhereGroup = " tblGoods.GroupID = '" + showGoodGroupsUserControl1.SelectedGroup.GroupID.ToString() + "'";
                    }
                    OnProcess(10);

                    // GetGroupsWhere builds " OR "-joined terms. Removing the first three
                    // characters strips the leading OR and leaves a single space in front.
                    if (sWhereGroup.StartsWith(" OR "))
                    {
                        sWhereGroup = sWhereGroup.Substring(3, sWhereGroup.Length - 3);
                    }
                    OnProcess(20);
                    // Passes the selected group's ID, the group filter, the condition fragment and
                    // the store. The result table is bound only when it is not null.
                    DataTable dtGoods = ValvoTo.Classes.Goods.Good.SearchGood(showGoodGroupsUserControl1.SelectedGroup.GroupID, sWhereGroup, strCondition, storeID);

                    if (dtGoods != null)
                    {
                        //جستجوی کاربر پسند
                        if (dtGoods.Columns["Selected"] == null)
                        {
                            // The two extra columns are added only when the result has no Selected
                            // column. Each row starts unticked, and each carries the same link
                            // text in ShowCardex.
                            dtGoods.Columns.Add("Selected", typeof(bool));
                            dtGoods.Columns.Add("ShowCardex", typeof(string));

                            for (int i = 0; i < dtGoods.Rows.Count; i++)
                            {
                                dtGoods.Rows[i]["Selected"] = false;
                                dtGoods.Rows[i]["ShowCardex"] = "نمایش کاردکس";
                            }
                        }
                        //پایان جستجوی کاربر پسند 

                        OnProcess(60);

                        // Binding can raise grid selection events. AfterSelectRow is held back
                        // meanwhile, so it does not load a good for each row.
                        _bRaiseEvent = false;
                        extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                        extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                        extendedGridEXView1.SetDataSource(dtGoods, true);
                        OnProcess(80);
                        _bRaiseEvent = true;



                        if (extendedGridEXView1.MainGridEX.RootTable != null)
                        {
                            // Editing is switched on for the grid as a whole so that the Selected
                            // tick boxes can be changed.
                            extendedGridEXView1.AllowEdit = InheritableBoolean.True;


                            foreach (GridEXColumn gridEXColumn in (extendedGridEXView1.MainGridEX.RootTable.Columns))
                            {
                                if (gridEXColumn.Type == typeof(long) || gridEXColumn.Type == typeof(int))
                                {
                                    // Integer columns are right-aligned. The format {0:#,#} groups
                                    // thousands, so 1234567 shows as 1,234,567, and a zero shows
                                    // as an empty cell because # draws no digit for it.
                                    gridEXColumn.TextAlignment = TextAlignment.Far;
                                    // The Count column is left out of the thousands format, so
                                    // fractional stock stays visible.
                                    if (gridEXColumn.Key != "Count")
                                    {
                                        gridEXColumn.FormatMode = FormatMode.UseStringFormat;
                                        gridEXColumn.FormatString = "{0:#,#}";
                                    }
                                }

                                // Only the Selected column, set below, can be clicked into. Every
                                // other column is read-only.
                                gridEXColumn.Selectable = false;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Goods.Good.Fields.GoodID.ToString()] != null)
                            {
                                // GoodID stays in the data for the row handlers, but the column is
                                // hidden from view.
                                extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Goods.Good.Fields.GoodID.ToString()].Visible = false;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.Columns["Selected"] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns["Selected"].Caption = "انتخاب";
                                // Moves the tick column to the front and makes it the one
                                // selectable column.
                                extendedGridEXView1.MainGridEX.RootTable.Columns["Selected"].Position = 0;
                                extendedGridEXView1.MainGridEX.RootTable.Columns["Selected"].Selectable = true;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Goods.Good.Fields.GoodName.ToString()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Goods.Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                                extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Goods.Good.Fields.GoodName.ToString()].Position = 1;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.Columns["Count"] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Caption = "موجودی";
                                extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Position = 2;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.Columns["AVGBuy"] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns["AVGBuy"].Caption = "میانگین قیمت خرید";
                                // Both Count and AVGBuy are set to position 2, so whichever is set
                                // last takes that slot.
                                extendedGridEXView1.MainGridEX.RootTable.Columns["AVGBuy"].Position = 2;
                            }

                            if (extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Caption = "نمایش کاردکس";
                                extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].ColumnType = ColumnType.Link;
                                try
                                {
                                    // Moves the link column to the last position. If that fails,
                                    // the failure is ignored and the column keeps its place.
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["ShowCardex"].Position = extendedGridEXView1.MainGridEX.RootTable.Columns.Count - 1;
                                }
                                catch { }
                            }

                            var selectedGroup = showGoodGroupsUserControl1.SelectedGroup;
                            // Gives each property column its property's name as the caption,
                            // taking the names from the selected group's AllProperties.
                            for (int i = 0; i < selectedGroup.AllProperties.Count; i++)
                            {
                                // Property columns are named by GUID, and the case of that name
                                // may vary, so upper case is tried and then lower case.
                                var column = extendedGridEXView1.MainGridEX.RootTable.Columns[selectedGroup.AllProperties[i].PropertyID.ToString().ToUpper()];
                                if (column == null)
                                {
                                    column = extendedGridEXView1.MainGridEX.RootTable.Columns[selectedGroup.AllProperties[i].PropertyID.ToString().ToLower()];
                                }

                                if (column != null)
                                {
                                    column.Caption = selectedGroup.AllProperties[i].PropertyName;
                                }
                            }

                            // Only the upper-case form of this column name is tried here, unlike
                            // in the loop above.
                            if (extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Global.BaseObjects.GoodBuyUnitPricePropertyID.ToString().ToUpper()] != null)
                            {
                                extendedGridEXView1.MainGridEX.RootTable.Columns[ValvoTo.Classes.Global.BaseObjects.GoodBuyUnitPricePropertyID.ToString().ToUpper()].Caption = "آخرین قیمت خرید";
                            }

                            // Turns off fitting the columns to the grid width. Each column is
                            // instead sized to its header and its displayed cells.
                            extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                            extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                            extendedGridEXView1.MainGridEX.AutoSizeColumns();
                        }
                    }
                }
            }
            // Runs on every path through the method, including when no group is selected or the
            // condition is empty.
            OnProcess(0);
        }

        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            try
            {
                // The handler does not check which column raised the event. It opens the cardex
                // for the current row's good whenever that row's GoodID is a non-empty Guid.
                if (extendedGridEXView1.CurrentRow != null)
                {
                    if (extendedGridEXView1.CurrentRow.Cells["GoodID"].Value is Guid)
                    {
                        Guid goodID = (Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value;
                        if (goodID != Guid.Empty)
                        {
                            var cardexForm = new Forms.Engin.ReportGoodCardexForm(goodID);
                            cardexForm.WindowState = FormWindowState.Maximized;
                            // Shown modally and maximised. Any exception from creating or showing
                            // the form is reported in a message box instead of being raised.
                            cardexForm.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MyMessageBox.Show(exception.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the whole group through the group's own grid binding, without any condition.
        /// </summary>
        private void btnShowAllGoods_Click(object sender, EventArgs e)
        {
            // Events are muted before the box is unticked, so the select-all handler skips the old
            // rows. AfterSelectRow also does not load goods while SetGrid binds.
            _bRaiseEvent = false;

            chkSelectAll.Checked = false;
            if (showGoodGroupsUserControl1.SelectedGroup != null)
            {
                // SetGrid binds the group's goods by itself. The condition rows are not used here
                // and stay as they were.
                showGoodGroupsUserControl1.SelectedGroup.SetGrid(extendedGridEXView1, null, 0, 0, true, true, null);

                pcbImage.Image = Resources.CubeButton;
            }

            _bRaiseEvent = true;
        }

        /// <summary>
        /// Moves the ticked goods to one chosen group, and stops at the first save that fails.
        /// Goods saved before the failure stay moved.
        /// </summary>
        private void btnChangeGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result from CheckStokeTaking blocks the move before any row is read.
                if (Classes.StokTaking.StokTakingClass.CheckStokeTaking() == false)
                {
                    MyMessageBox.Show("سیستم در حال انبار گردانی میباشد و امکان تغییر در گروه کالاها وجود ندارد", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }

                GoodCollection goodCollection = new GoodCollection();
                foreach (GridEXRow gridEXRow in extendedGridEXView1.MainGridEX.GetRows())
                {
                    bool bSelected = false;
                    if (gridEXRow.Cells["Selected"].Value != null)
                    {
                        bool.TryParse(gridEXRow.Cells["Selected"].Value.ToString(), out bSelected);
                    }
                    if (bSelected == true)
                    {
                        // Each ticked row is loaded again as a full Good before anything is
                        // changed.
                        Guid goodID = (Guid)gridEXRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value;
                        goodCollection.Add(Classes.Goods.Good.Load(goodID));
                    }
                }

                if (goodCollection.Count > 0)
                {
                    // The group form is opened with false as its argument. Only the first entry of
                    // SelectedGroups is used as the target.
                    Forms.Engin.SelectGroupForm selectGroupForm = new Forms.Engin.SelectGroupForm(false);
                    if (selectGroupForm.ShowDialog() == DialogResult.OK)
                    {
                        if (selectGroupForm.SelectedGroups != null)
                        {
                            if (MyMessageBox.Show("آیا از انتقال کالاهای انتخاب شده به گروه (" + selectGroupForm.SelectedGroups[0].GroupName + ") اطمینان دارید؟", "انتقال کالا", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Only the last good's old group has its goods refreshed. Ticked
                                // goods from other groups keep their cached lists.
                                Group oldGroup = null;
                                foreach (Good good in goodCollection)
                                {
                                    oldGroup = good.Group;
                                    // Changing GroupID and saving moves the good. The Group read
                                    // just before still refers to the old group.
                                    good.GroupID = selectGroupForm.SelectedGroups[0].GroupID;
                                    MethodReturn methodReturn = good.Save();
                                    if (!methodReturn.WorkProperly)
                                    {
                                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                if (oldGroup != null)
                                {
                                    oldGroup.RefreshGoods();
                                }
                                MyMessageBox.Show("عملیات انتقال با موفقیت انجام شد", "اتمام انتقال", MyMessageBoxIcon.Information);
                                // Reruns the search, so moved goods that no longer match the group
                                // filter drop out of the grid.
                                btnShow.PerformClick();
                            }
                        }
                    }
                    selectGroupForm.Dispose();
                }

            }
            catch (Exception exception)
            {
                // Any exception is logged through LogExceptions rather than shown as a plain
                // error.
                LogExceptions.LogThis("EXGRXWithNavigationUserControl", "ChangeGroup", exception, true);
            }
        }

        /// <summary>
        /// Merges every ticked good into the one chosen afterwards. The chosen good itself is
        /// skipped if it was ticked. The loop stops at the first merge that fails, and no message
        /// is shown.
        /// </summary>
        private void btnMergGood_Click(object sender, EventArgs e)
        {
            // The same stock-taking check as the group move, made before any row is read.
            if (Classes.StokTaking.StokTakingClass.CheckStokeTaking() == false)
            {
                MyMessageBox.Show("سیستم در حال انبار گردانی میباشد و امکان انجام این عملیات وجود ندارد", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }

            // Collects only the ids of the ticked rows, because MergGoods works on ids.
            ArrayList goodIDs = new ArrayList();
            
            foreach (GridEXRow gridEXRow in extendedGridEXView1.MainGridEX.GetRows())
            {
                bool bSelected = false;
                if (gridEXRow.Cells["Selected"].Value != null)
                {
                    bool.TryParse(gridEXRow.Cells["Selected"].Value.ToString(), out bSelected);
                }
                if (bSelected == true)
                {
                    Guid goodID = (Guid)gridEXRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value;
                    goodIDs.Add(goodID);
                }
            }

            if (goodIDs.Count > 0)
            {
                // The confirmation comes before the target good is picked. A confirmed run can
                // still merge nothing if no good is chosen in the next form.
                if (MyMessageBox.Show("کالاهای انتخاب شده حذف خواهند شد، آیا ادامه میدهید؟", "ترکیب کالا", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Forms.Engin.QuicSearchGoodForm quicSearchGoodForm = new Forms.Engin.QuicSearchGoodForm();
                    quicSearchGoodForm.ShowDialog();

                    // Nothing is merged unless the quick search form leaves a SelectedGood.
                    if (quicSearchGoodForm.SelectedGood != null)
                    {
                        for (int i = 0; i < goodIDs.Count; i++)
                        {
                            if (quicSearchGoodForm.SelectedGood.GoodID == (Guid)goodIDs[i])
                            {
                                continue;
                            }

                            // MergGoods takes the chosen good first and the ticked good second.
                            // For example, ticking X and Y and choosing Z calls MergGoods(Z, X)
                            // and then MergGoods(Z, Y).
                            if (Classes.Goods.Good.MergGoods(quicSearchGoodForm.SelectedGood.GoodID, (Guid)goodIDs[i]) == false)
                            {
                                return;
                            }
                        }

                        // Success is reported only when every merge in the loop returned true.
                        MyMessageBox.Show("عملیات با موفقیت انجام شد", "یکی کردن کالاها", MyMessageBoxIcon.Information);
                    }

                }
            }


        }

        /// <summary>
        /// Copies the non-empty properties entered in the form onto every ticked good. A zero the
        /// user declines to apply is treated as empty and skipped. Boolean properties are never
        /// copied.
        /// </summary>
        private void btnEditCommonProps_Click(object sender, EventArgs e)
        {
            GoodCollection goodCollection = new GoodCollection();
            foreach (GridEXRow gridEXRow in extendedGridEXView1.MainGridEX.GetRows())
            {
                bool bSelected = false;
                if (gridEXRow.Cells["Selected"].Value != null)
                {
                    bool.TryParse(gridEXRow.Cells["Selected"].Value.ToString(), out bSelected);
                }
                if (bSelected == true)
                {
                    Guid goodID = (Guid)gridEXRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value;
                    goodCollection.Add(Classes.Goods.Good.Load(goodID));
                }
            }

            if (goodCollection.Count > 0)
            {
                // The form is opened with the global group list rather than a single good. Its
                // SentGood carries the values to copy.
                Forms.Engin.UpdateGoodForm updateGoodForm = new Forms.Engin.UpdateGoodForm(BaseObjects.GoodsGroup);
                if (updateGoodForm.ShowDialog() == DialogResult.OK)
                {
                    if (updateGoodForm.SentGood != null)
                    {
                        if (updateGoodForm.SentGood.Properties != null)
                        {

                            foreach (ValvoTo.Classes.Goods.Property prop in updateGoodForm.SentGood.Properties)
                            {
                                // This throws if the form returns a property whose Value is null.
                                if (prop.Value.ToString() == "0")
                                {
                                    if (MyMessageBox.Show("مقدار ویژگی (" + prop.PropertyName + ") صفر وارد شده است، آیا مقدار ویژگی (" + prop.PropertyName + ") برای تمام کالاهای انتخاب شده صفر شود؟", "هشدار", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Warning, true) == DialogResult.No)
                                    {
                                        // An empty string is what the copy loop below treats as
                                        // not entered.
                                        prop.Value = string.Empty;
                                    }
                                }
                            }

                            MethodReturn methodReturn = new MethodReturn();
                            // Each good gets every value that is non-empty and not Boolean. For
                            // example, a form that returns a filled price and an empty colour
                            // changes only the price on each good.
                            foreach (Good good in goodCollection)
                            {
                                foreach (Classes.Goods.Property prop in updateGoodForm.SentGood.Properties)
                                {
                                    if (prop.Value != null && prop.Value.ToString() != string.Empty && prop.PropertyType != PropertyTypeEnum.Boolean)
                                    {
                                        // When a good's Properties indexer gives null for the ID,
                                        // that good is left unchanged for that property.
                                        if (good.Properties[prop.PropertyID] != null)
                                        {
                                            good.Properties[prop.PropertyID].Value = prop.Value;
                                        }
                                    }
                                }
                                // Every good is saved, even after an earlier save has failed, and
                                // each failure shows its own message.
                                methodReturn = good.Save();
                                if (!methodReturn.WorkProperly)
                                {
                                    MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                                }
                            }
                            // Only the result of the last save decides whether success is
                            // reported.
                            if (methodReturn.WorkProperly)
                            {
                                MyMessageBox.Show("عملیات ویرایش با موفقیت انجام شد", "ویرایش ویژگی ها", MyMessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a row hands the row's good back to the hosting search form and closes
        /// it, but only in dialog mode.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            if (extendedGridEXView1.CurrentRow != null)
            {
                if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()] != null)
                {
                    if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value != null)
                    {
                        if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value is Guid)
                        {
                            Classes.Goods.Good goodClass = ValvoTo.Classes.Goods.Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value);

                            if (IsShowDialog == true)
                            {
                                Classes.Goods.GoodCollection goods = new Classes.Goods.GoodCollection();
                                goods.Add(goodClass);
                                Form parentForm = this.FindForm();
                                if (parentForm != null)
                                {
                                    Forms.Engin.SearchGoodForm searchGoodForm = parentForm as Forms.Engin.SearchGoodForm;
                                    if (searchGoodForm != null)
                                    {
                                        // The host receives a collection with one good. A host
                                        // that is not a SearchGoodForm is still closed, but
                                        // without receiving the good.
                                        searchGoodForm.SelectedGoods = goods;
                                    }

                                    parentForm.Close();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ticks or unticks every grid row. The handler is skipped while the search is resetting
        /// the box.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvent == false)
            {
                return;
            }

            foreach (GridEXRow gridEXRow in extendedGridEXView1.MainGridEX.GetRows())
            {
                // Each row is put into edit mode, given the box's state and then ended with
                // EndEdit, so the value reaches the bound Selected column.
                gridEXRow.BeginEdit();
                gridEXRow.Cells["Selected"].Value = chkSelectAll.Checked;
                gridEXRow.EndEdit();
            }
        }

        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            AfterSelectRow();
        }

        private void MainGridEX_MouseClick(object sender, MouseEventArgs e)
        {
            AfterSelectRow();
        }

        private void btnPrintTag1_Click(object sender, EventArgs e)
        {
            // The tag form gets whatever SelectedGoods returns, which is an empty collection when
            // no row is ticked.
            Forms.GoodTag.GoodTagForm goodTagForm1 = new Forms.GoodTag.GoodTagForm(SelectedGoods());
            goodTagForm1.ShowDialog();
        }

        #region convert condition to PropertyID

        /// <summary>
        /// Fills the operation list, leaving out the three non-operation values. Boolean properties
        /// are offered only Equal, NotEqual, IsEmpty and NotEmpty.
        /// </summary>
        private void RefreshOperation()
        {
            if (cmbProperties.SelectedItem == null)
            {
                return;
            }

            // dr is null if the selected item is not a Property, and in that case every operation
            // is offered.
            Classes.Goods.Property dr = cmbProperties.SelectedItem as ValvoTo.Classes.Goods.Property;
            DataTable dtOperation = new DataTable();
            // The list table reuses the enum names Text and Value as its column names, which match
            // the DisplayMember and ValueMember set below.
            dtOperation.Columns.Add(Operations.Text.ToString(), typeof(string));
            dtOperation.Columns.Add(Operations.Value.ToString(), typeof(Operations));
            // Enum.GetValues returns the members in value order, so the list runs from Equal to
            // NotEmpty.
            foreach (Operations value in Enum.GetValues(typeof(Operations)))
            {
                if (((int)value != (int)Operations.NON) && ((int)value != (int)Operations.Text) && ((int)value != (int)Operations.Value))
                {
                    if (dr != null && dr.PropertyType == PropertyTypeEnum.Boolean)
                    {
                        switch (value)
                        {
                            case Operations.Includ:
                                // A continue inside this switch skips to the next enum value of
                                // the foreach, so the skipped value gets no row in the list.
                                continue;
                            case Operations.Between:
                                continue;
                            default:
                                {
                                    if (value == Operations.OutBetween ||
                                        value == Operations.BigEqual ||
                                        value == Operations.LessEqual ||
                                        value == Operations.BigThan ||
                                        value == Operations.LessThan ||
                                        value == Operations.StartWith ||
                                        value == Operations.EndWith)
                                    {
                                        continue;
                                    }
                                }
                                // A break here leaves only the switch, so the remaining Boolean
                                // operations fall through and are added.
                                break;
                        }
                    }

                    DataRow drNewRow = dtOperation.NewRow();
                    drNewRow[Operations.Text.ToString()] = GetOperationText(value);
                    drNewRow[Operations.Value.ToString()] = value;
                    dtOperation.Rows.Add(drNewRow);
                }
            }

            // Events are off while the combo is rebound, so the operation handler does not write
            // the new first entry into the row. The property handler writes it afterwards through
            // RefreshCondition.
            _bRaiseEvent = false;
            cmbOperation.DataSource = dtOperation;
            cmbOperation.DisplayMember = Operations.Text.ToString();
            cmbOperation.ValueMember = Operations.Value.ToString();
            _bRaiseEvent = true;
        }

        /// <summary>
        /// Lists the group's properties, with two synthetic entries for the good name and the stock
        /// count added at the front. The list is a clone, so these entries never enter the group's
        /// own property list.
        /// </summary>
        private void RefreshProperties()
        {
            _bRaiseEvent = false;

            // Unbinding first means the combo is left empty when no group is selected.
            cmbProperties.DataSource = null;
            if (showGoodGroupsUserControl1.SelectedGroup != null)
            {
                ArrayList arrayList = (ArrayList)(showGoodGroupsUserControl1.SelectedGroup.AllProperties.Clone());

                Classes.Goods.Property goodName = new Classes.Goods.Property();
                goodName.PropertyName = "نام کالا";
                // This literal must stay equal to the one in CreateSQLCondition. If only one side
                // changes, the search sends the GUID as a bracketed column name instead of
                // [GoodName].
                goodName.PropertyID = new Guid("CD512CF6-E1D3-4601-8425-117A7ACD87AA");
                goodName.PropertyType = PropertyTypeEnum.GoodName;
                arrayList.Insert(0, goodName);

                Classes.Goods.Property count = new Classes.Goods.Property();
                count.PropertyName = "موجودی";
                // This literal must likewise match CreateSQLCondition, where it maps to [Count].
                count.PropertyID = new Guid("17C8D1B9-3763-453E-9763-45EDC074887C");
                count.PropertyType = PropertyTypeEnum.Count;
                // Inserting at 0 and then at 1 puts the good name first and the stock count
                // second, ahead of the group's own properties.
                arrayList.Insert(1, count);

                cmbProperties.DataSource = arrayList;
                cmbProperties.DisplayMember = Classes.Goods.Property.PropertyFields.PropertyName.ToString();
                cmbProperties.ValueMember = Classes.Goods.Property.PropertyFields.PropertyID.ToString();
                // No property is preselected, and because events are off, no condition row is
                // written.
                cmbProperties.SelectedIndex = -1;
            }

            _bRaiseEvent = true;
            // With nothing selected, this returns at once, so the operation list keeps its
            // previous entries.
            this.RefreshOperation();
        }

        /// <summary>
        /// Applies one step of condition editing to the last row of _dtCondition, which is the row
        /// being built. A row counts as complete once its AO is set. It does nothing until New has
        /// created the table and a property is selected.
        /// </summary>
        private void RefreshCondition(RefreshWhat refreshWhat, bool callCreateCondition)
        {
            // Any of three cases skips both the step and the redraw: no table, a table without
            // columns, or no selected property.
            if (_dtCondition == null) { return; }
            if (_dtCondition.Columns.Count == 0) { return; }
            if (cmbProperties.SelectedItem == null) { return; }

            DataRow dr = null;
            if (_dtCondition.Rows.Count > 0)
            {
                // dr is null only when the table has no rows. The Operation, Value, AND and OR
                // steps then do nothing.
                dr = _dtCondition.Rows[_dtCondition.Rows.Count - 1];
            }

            switch (refreshWhat)
            {
                // Starts a new row when there are no rows or the last row is complete. Otherwise
                // it reuses the unfinished last row for the new property and clears its old
                // values.
                case RefreshWhat.PropertyID:
                    {
                        bool insert = true;
                        if (dr == null)
                        {
                            insert = true;
                        }
                        else
                        {
                            if (dr[TableColumnName.AO.ToString()].ToString() == string.Empty)
                            {
                                // An unfinished last row is reused. Its AO stays empty, so it is
                                // still the row being built.
                                insert = false;
                            }
                            else
                            {
                                insert = true;
                            }
                        }

                        if (insert == true)
                        {
                            ValvoTo.Classes.Goods.Property selectedProperty = cmbProperties.SelectedItem as ValvoTo.Classes.Goods.Property;
                            if (selectedProperty != null)
                            {
                                DataRow drNewRow = _dtCondition.NewRow();
                                drNewRow[TableColumnName.PropertyID.ToString()] = selectedProperty.PropertyID;
                                drNewRow[TableColumnName.PropertyName.ToString()] = selectedProperty.PropertyName;
                                // PropertyType is written only when a row is inserted, not when a
                                // row is reused. A reused row therefore keeps the type of the
                                // property it first held.
                                drNewRow[TableColumnName.PropertyType.ToString()] = selectedProperty.PropertyType;
                                // IsCode is a bool assigned to a string column, so it is stored as
                                // True or False.
                                drNewRow[TableColumnName.IsCode.ToString()] = selectedProperty.IsCode;
                                _dtCondition.Rows.Add(drNewRow);
                            }
                        }
                        else
                        {
                            // The reused row keeps its Operation. The caller's following Operation
                            // step overwrites it with the combo's current choice.
                            dr[TableColumnName.Value1.ToString()] = string.Empty;
                            dr[TableColumnName.Value2.ToString()] = string.Empty;
                            dr[TableColumnName.RealValue1.ToString()] = string.Empty;
                            dr[TableColumnName.RealValue2.ToString()] = string.Empty;

                            ValvoTo.Classes.Goods.Property selectedProperty = cmbProperties.SelectedItem as ValvoTo.Classes.Goods.Property;
                            if (selectedProperty != null)
                            {
                                dr[TableColumnName.PropertyID.ToString()] = selectedProperty.PropertyID;
                                dr[TableColumnName.PropertyName.ToString()] = selectedProperty.PropertyName;
                                dr[TableColumnName.IsCode.ToString()] = selectedProperty.IsCode;
                            }

                        }
                    }
                    break;
                case RefreshWhat.Operation:
                    {
                        if (dr != null)
                        {
                            if (cmbOperation.SelectedValue != null)
                            {
                                // SelectedValue holds the enum from the operation list's Value
                                // column, so the cast gives the chosen operation.
                                Operations operation = (Operations)cmbOperation.SelectedValue;
                                dr[TableColumnName.Operation.ToString()] = operation;

                                pnlControl.Visible = true;
                                pnlControl2.Visible = false;

                                // Empty tests need no value, so every value editor is removed.
                                if ((operation == Operations.IsEmpty) || (operation == Operations.NotEmpty))
                                {
                                    dr[TableColumnName.RealValue1.ToString()] = string.Empty;

                                    for (int i = pnlControl.Controls.Count - 1; i >= 0; i--)
                                    {
                                        pnlControl.Controls[i].Dispose();
                                    }

                                    for (int i = pnlValue1.Controls.Count - 1; i >= 0; i--)
                                    {
                                        pnlValue1.Controls[i].Dispose();
                                    }

                                    for (int i = pnlValue2.Controls.Count - 1; i >= 0; i--)
                                    {
                                        pnlValue2.Controls[i].Dispose();
                                    }
                                }
                                else if ((operation == Operations.Between) || (operation == Operations.OutBetween))
                                {
                                    // Each range panel holds at most one editor, so disposing its
                                    // first control clears the panel.
                                    if (pnlValue1.Controls.Count > 0)
                                    {
                                        pnlValue1.Controls[0].Dispose();
                                    }

                                    if (pnlValue2.Controls.Count > 0)
                                    {
                                        pnlValue2.Controls[0].Dispose();
                                    }

                                    ValvoTo.Classes.Goods.Property selectedProperty = cmbProperties.SelectedItem as ValvoTo.Classes.Goods.Property;
                                    if (selectedProperty != null)
                                    {
                                        dr[TableColumnName.Value1.ToString()] = string.Empty;
                                        dr[TableColumnName.Value2.ToString()] = string.Empty;
                                        dr[TableColumnName.RealValue1.ToString()] = string.Empty;
                                        dr[TableColumnName.RealValue2.ToString()] = string.Empty;

                                        // The two range editors edit clones of the selected
                                        // property. Their values are therefore kept apart from
                                        // each other and from the single editor's property.
                                        ValvoTo.Classes.Goods.Property selectedProperty1 = selectedProperty.Clone();
                                        ValvoTo.Classes.Goods.Property selectedProperty2 = selectedProperty.Clone();
                                        selectedProperty1.Value = selectedProperty2.Value = null;
                                        selectedProperty1.RefrenceValue = selectedProperty2.RefrenceValue = Guid.Empty;

                                        MyControlContainerUserControl myControlContainer1 = new MyControlContainerUserControl(selectedProperty1, true);
                                        myControlContainer1.ShowPropName = false;
                                        myControlContainer1.Dock = DockStyle.Fill;
                                        pnlValue1.Controls.Add(myControlContainer1);
                                        myControlContainer1.ProprtyValueChanged += myControlContainer_ProprtyValueChanged;

                                        MyControlContainerUserControl myControlContainer2 = new MyControlContainerUserControl(selectedProperty2, true);
                                        myControlContainer2.ShowPropName = false;
                                        myControlContainer2.Dock = DockStyle.Fill;
                                        pnlValue2.Controls.Add(myControlContainer2);
                                        myControlContainer2.ProprtyValueChanged += myControlContainer_ProprtyValueChanged;
                                    }

                                    // The single editor stays in pnlControl, hidden. It is shown
                                    // again if a single-value operation is chosen later.
                                    pnlControl.Visible = false;
                                    pnlControl2.Visible = true;
                                }
                                else
                                {
                                    // This cast assumes the first control in pnlControl is a
                                    // MyControlContainerUserControl. Any other control type throws
                                    // an exception here instead of reaching the null check.
                                    if (pnlControl.Controls.Count > 0)
                                    {
                                        pnlControl.Controls[0].Visible = true;
                                        MyControlContainerUserControl myControlContainer = (MyControlContainerUserControl)pnlControl.Controls[0];
                                        if (myControlContainer != null)
                                        {
                                            if (myControlContainer.Property != null)
                                            {
                                                if (myControlContainer.Property.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                                                {
                                                    if (myControlContainer.Property.ObjectValue != null)
                                                    {
                                                        // For a group reference, only the display text is
                                                        // written here, and RealValue1 stays as it was.
                                                        dr[TableColumnName.Value1.ToString()] = myControlContainer.Property.ObjectValue.GoodName;
                                                    }
                                                }
                                                else if (myControlContainer.Property.PropertyType == PropertyTypeEnum.Boolean)
                                                {
                                                    bool bol;
                                                    // Booleans are stored as "1" or "0" for SQL. A value
                                                    // that fails to parse counts as false.
                                                    bool.TryParse(myControlContainer.Property.Value.ToString(), out bol);
                                                    if (bol)
                                                    {
                                                        dr[TableColumnName.RealValue1.ToString()] = "1";
                                                    }
                                                    else
                                                    {
                                                        dr[TableColumnName.RealValue1.ToString()] = "0";
                                                    }
                                                }
                                                else
                                                {
                                                    // Copies the editor's value into RealValue1 only.
                                                    // Value1 is written by the Value step.
                                                    dr[TableColumnName.RealValue1.ToString()] = myControlContainer.Property.Value;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When events are on and the empty tests have removed the
                                        // editor, the property handler rebuilds it. That handler
                                        // also drops this unfinished row, rebuilds the operation
                                        // list and inserts a new row, so the condition restarts
                                        // with the list's first operation.
                                        cmbProperties_SelectedIndexChanged(new object(), new System.EventArgs());
                                    }
                                }


                            }
                        }
                    }
                    break;
                case RefreshWhat.Value:
                    {
                        // The single-value case reads the selected property object, which is the
                        // object the single editor writes into.
                        ValvoTo.Classes.Goods.Property selectedProperty = cmbProperties.SelectedItem as ValvoTo.Classes.Goods.Property;

                        if (dr != null && selectedProperty != null)
                        {
                            // All four value columns are cleared first, so no value left over from
                            // another operation remains.
                            dr[TableColumnName.Value1.ToString()] = string.Empty;
                            dr[TableColumnName.Value2.ToString()] = string.Empty;
                            dr[TableColumnName.RealValue1.ToString()] = string.Empty;
                            dr[TableColumnName.RealValue2.ToString()] = string.Empty;

                            // The cast throws if no operation is selected, because SelectedValue
                            // is null then.
                            Operations operation = (Operations)cmbOperation.SelectedValue;
                            if (operation == Operations.Between || operation == Operations.OutBetween)
                            {
                                if (pnlValue1.Controls.Count > 0)
                                {
                                    // The range editors' clones are read here, not the selected
                                    // property.
                                    MyControlContainerUserControl myControlContainer = (MyControlContainerUserControl)pnlValue1.Controls[0];

                                    if (myControlContainer.Property.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                                    {
                                        if (myControlContainer.Property.ObjectValue != null)
                                        {
                                            dr[TableColumnName.Value1.ToString()] = myControlContainer.Property.ObjectValue.GoodName;
                                            dr[TableColumnName.RealValue1.ToString()] = myControlContainer.Property.ObjectValue.GoodName;
                                        }
                                        else
                                        {
                                            dr[TableColumnName.Value1.ToString()] = myControlContainer.Property.Value;
                                            dr[TableColumnName.RealValue1.ToString()] = myControlContainer.Property.Value;
                                        }
                                    }
                                    else
                                    {
                                        dr[TableColumnName.Value1.ToString()] = myControlContainer.Property.Value;
                                        dr[TableColumnName.RealValue1.ToString()] = myControlContainer.Property.Value;
                                    }
                                }

                                if (pnlValue2.Controls.Count > 0)
                                {
                                    MyControlContainerUserControl myControlContainer = (MyControlContainerUserControl)pnlValue2.Controls[0];

                                    if (myControlContainer.Property.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                                    {
                                        if (myControlContainer.Property.ObjectValue != null)
                                        {
                                            dr[TableColumnName.Value2.ToString()] = myControlContainer.Property.ObjectValue.GoodName;
                                            // In the group-reference range case, the upper bound's
                                            // Real value takes Value while the lower bound's takes
                                            // the display name. CreateSQLCondition reads Value1
                                            // and Value2 for this type in any case.
                                            dr[TableColumnName.RealValue2.ToString()] = myControlContainer.Property.Value;
                                        }
                                        else
                                        {
                                            dr[TableColumnName.Value2.ToString()] = myControlContainer.Property.Value;
                                            dr[TableColumnName.RealValue2.ToString()] = myControlContainer.Property.Value;
                                        }
                                    }
                                    else
                                    {
                                        dr[TableColumnName.Value2.ToString()] = myControlContainer.Property.Value;
                                        dr[TableColumnName.RealValue2.ToString()] = myControlContainer.Property.Value;
                                    }
                                }
                            }
                            else
                            {
                                if (selectedProperty.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                                {
                                    if (selectedProperty.ObjectValue != null)
                                    {
                                        dr[TableColumnName.Value1.ToString()] = selectedProperty.ObjectValue.GoodName;
                                        dr[TableColumnName.RealValue1.ToString()] = selectedProperty.Value;
                                    }
                                    else
                                    {
                                        dr[TableColumnName.Value1.ToString()] = selectedProperty.Value;
                                        dr[TableColumnName.RealValue1.ToString()] = selectedProperty.Value;
                                    }
                                }
                                else
                                {
                                    // For example, a Boolean whose value is True stores True in
                                    // Value1 and "1" in RealValue1.
                                    dr[TableColumnName.Value1.ToString()] = selectedProperty.Value;

                                    if (selectedProperty.PropertyType == PropertyTypeEnum.Boolean)
                                    {
                                        bool bol;
                                        bool.TryParse(selectedProperty.Value.ToString(), out bol);
                                        if (bol)
                                        {
                                            dr[TableColumnName.RealValue1.ToString()] = "1";
                                        }
                                        else
                                        {
                                            dr[TableColumnName.RealValue1.ToString()] = "0";
                                        }
                                    }
                                    else
                                    {
                                        dr[TableColumnName.RealValue1.ToString()] = selectedProperty.Value;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case RefreshWhat.AND:
                    {
                        if (dr != null)
                        {
                            // Writing AO marks the row complete. This step does not add a new row
                            // by itself.
                            dr[TableColumnName.AO.ToString()] = "AND";
                        }
                    }
                    break;
                case RefreshWhat.OR:
                    {
                        if (dr != null)
                        {
                            dr[TableColumnName.AO.ToString()] = "OR";
                        }
                    }
                    break;
                // Removes the last row, then loads the previous row back into the combos and the
                // editor so that it can be edited again.
                case RefreshWhat.Delete:
                    {
                        // With no rows, Delete does nothing apart from the redraw.
                        if (_dtCondition.Rows.Count > 0)
                        {
                            // The removed row is dropped whether it was complete or still being
                            // built.
                            _dtCondition.Rows.RemoveAt(_dtCondition.Rows.Count - 1);
                            if (_dtCondition.Rows.Count > 0)
                            {
                                // The Operation cast assumes the previous row was given an
                                // operation. A row with an empty Operation throws here.
                                Guid propertyID = new Guid(_dtCondition.Rows[_dtCondition.Rows.Count - 1][TableColumnName.PropertyID.ToString()].ToString());
                                Operations operation = (Operations)_dtCondition.Rows[_dtCondition.Rows.Count - 1][TableColumnName.Operation.ToString()];
                                object realValue = _dtCondition.Rows[_dtCondition.Rows.Count - 1][TableColumnName.RealValue1.ToString()];

                                // Holds back the property combo handler, so selecting the value
                                // does not dispose this editor or trim the row. Events are
                                // switched on again before the operation is set, so its handler
                                // does update the row.
                                _bRaiseEvent = false;

                                cmbProperties.SelectedValue = propertyID;
                                ValvoTo.Classes.Goods.Property property = cmbProperties.SelectedItem as ValvoTo.Classes.Goods.Property;
                                if (property != null)
                                {
                                    if (property.PropertyType != PropertyTypeEnum.RefrenceToGroup)
                                    {
                                        // The value of a group reference is not restored, so its
                                        // editor opens without the earlier choice.
                                        property.Value = realValue;
                                    }

                                    if (property.PropertyType == PropertyTypeEnum.Count)
                                    {
                                        lblCount.Visible = true;
                                    }
                                    else
                                    {
                                        lblCount.Visible = false;
                                    }

                                    // The rebuilt editor gets no MultiValue argument and no
                                    // KeyDown handler, unlike the editor made by the property
                                    // handler.
                                    MyControlContainerUserControl myControlContainer = new MyControlContainerUserControl(property, true);
                                    myControlContainer.ShowPropName = false;
                                    myControlContainer.Dock = DockStyle.Fill;
                                    pnlControl.Controls.Add(myControlContainer);
                                    myControlContainer.ProprtyValueChanged += myControlContainer_ProprtyValueChanged;
                                    myControlContainer.BringToFront();
                                    _bRaiseEvent = true;
                                    // The restored row keeps its AO. Choosing a different property
                                    // afterwards therefore inserts a new row rather than replacing
                                    // this one.
                                    cmbOperation.SelectedValue = operation;
                                }
                            }
                        }
                    }
                    break;
            }

            // Callers that fill several columns of a row pass false for every step but the last,
            // so the text is drawn only once.
            if (callCreateCondition == true)
            {
                CreateCondition();
            }
        }

        /// <summary>
        /// Draws the condition text into the rich text box one row at a time, with the operation in
        /// green and the AND/OR joiner in blue.
        /// </summary>
        private void CreateCondition()
        {
            if (txtShowCondition.IsDisposed) { return; }

            txtShowCondition.Clear();
            txtShowCondition.Text = "شرط:";
            txtShowCondition.Text += Environment.NewLine;

            if (_dtCondition == null)
            {
                return;
            }

            if (_dtCondition.Rows.Count == 0)
            {
                return;
            }

            for (int i = 0; i < _dtCondition.Rows.Count; i++)
            {
                // For example, a property named P gives "[P] " padded with spaces to 30
                // characters, followed by a tab.
                string strPropertyName = "[" + _dtCondition.Rows[i][TableColumnName.PropertyName.ToString()] + "] ";
                strPropertyName = strPropertyName.PadRight(30, ' ');

                txtShowCondition.AppendText(strPropertyName);
                txtShowCondition.AppendText("\t");

                // A row with no operation yet is shown with NON, whose text is empty, and no value
                // is shown for it.
                Operations operation = Operations.NON;
                if (_dtCondition.Rows[i][TableColumnName.Operation.ToString()].ToString() != String.Empty)
                {
                    operation = (Operations)_dtCondition.Rows[i][TableColumnName.Operation.ToString()];
                }

                string strOperation = GetOperationText(operation).PadRight(15, ' ');
                txtShowCondition.AppendText(strOperation + " ");
                // Selects the padded operation text just added, together with its trailing space,
                // so that it can be coloured.
                txtShowCondition.Select(txtShowCondition.Text.Length - strOperation.Length - 1, strOperation.Length);
                txtShowCondition.SelectionColor = Color.Green;

                txtShowCondition.AppendText("\t");


                if ((operation != Operations.NotEmpty)
                    && (operation != Operations.IsEmpty)
                    && (operation != Operations.NON))
                {
                    // PropertyType is set whenever a row is inserted, and a reused row keeps it,
                    // so this cast has a value to read on each row.
                    PropertyTypeEnum propertyType = (PropertyTypeEnum)_dtCondition.Rows[i][TableColumnName.PropertyType.ToString()];

                    string showFormat = string.Empty;
                    bool isCode = false;
                    bool.TryParse(_dtCondition.Rows[i][TableColumnName.IsCode.ToString()].ToString(), out isCode);

                    // Code-type properties keep their raw text and get no thousands format.
                    if (!isCode)
                    {
                        if (propertyType == PropertyTypeEnum.Decimal || propertyType == PropertyTypeEnum.Count)
                        {
                            // For example, 1234.5 shows as 1,234.500 with this format, and 1234
                            // shows as 1,234 with the integer format.
                            showFormat = "{0:#,#.000}";
                        }
                        if (propertyType == PropertyTypeEnum.Integer)
                        {
                            showFormat = "{0:#,#}";
                        }
                    }

                    if ((operation == Operations.Between) || (operation == Operations.OutBetween))
                    {
                        if ((propertyType == PropertyTypeEnum.Integer) || (propertyType == PropertyTypeEnum.Decimal) || (propertyType == PropertyTypeEnum.Count))
                        {
                            decimal value;
                            // Numbers are parsed from the display column Value1, while the dates
                            // below are parsed from RealValue1.
                            decimal.TryParse(_dtCondition.Rows[i][TableColumnName.Value1.ToString()].ToString(), out value);
                            // A value of zero or one that fails to parse shows the raw text
                            // instead of a formatted number.
                            if ((value != 0) && (showFormat != string.Empty))
                            {
                                txtShowCondition.AppendText("'" + string.Format(showFormat, value) + "'");
                            }
                            else
                            {
                                txtShowCondition.AppendText("'" + _dtCondition.Rows[i][TableColumnName.Value1.ToString()] + "'");
                            }
                        }
                        else if (propertyType == PropertyTypeEnum.Date)
                        {
                            DateTime value;
                            DateTime.TryParse(_dtCondition.Rows[i][TableColumnName.RealValue1.ToString()].ToString(), out value);
                            string date = string.Empty;
                            // The date parsed from RealValue1 is converted into the displayed
                            // string by ConvertDate.ConvertDominiDateToPersianDate. A date that
                            // fails to parse is converted from DateTime.MinValue.
                            ConvertDate.ConvertDominiDateToPersianDate(ref date, value);
                            // Only the first 10 characters of the converted date are kept.
                            if (date.Length > 10) { date = date.Substring(0, 10); }
                            txtShowCondition.AppendText("'" + date + "'");
                        }
                        else
                        {
                            txtShowCondition.AppendText("'" + _dtCondition.Rows[i][TableColumnName.Value1.ToString()] + "'");
                        }


                        txtShowCondition.AppendText("   و   ");
                        // Colours the "و" between the two range values. The joiner is 7
                        // characters, so this selects 5 starting 6 back from the end.
                        txtShowCondition.Select(txtShowCondition.Text.Length - 6, 5);
                        txtShowCondition.SelectionColor = Color.Green;

                        if ((propertyType == PropertyTypeEnum.Integer) || (propertyType == PropertyTypeEnum.Decimal) || (propertyType == PropertyTypeEnum.Count))
                        {
                            decimal value;
                            decimal.TryParse(_dtCondition.Rows[i][TableColumnName.Value2.ToString()].ToString(), out value);
                            if ((value != 0) && (showFormat != string.Empty))
                            {
                                txtShowCondition.AppendText("'" + string.Format(showFormat, value) + "'");
                            }
                            else
                            {
                                txtShowCondition.AppendText("'" + _dtCondition.Rows[i][TableColumnName.Value2.ToString()] + "'");
                            }
                        }
                        else if (propertyType == PropertyTypeEnum.Date)
                        {
                            DateTime value;
                            DateTime.TryParse(_dtCondition.Rows[i][TableColumnName.RealValue2.ToString()].ToString(), out value);
                            string date = string.Empty;
                            ConvertDate.ConvertDominiDateToPersianDate(ref date, value);
                            if (date.Length > 10) { date = date.Substring(0, 10); }
                            txtShowCondition.AppendText("'" + date + "'");
                        }
                        else
                        {
                            txtShowCondition.AppendText("'" + _dtCondition.Rows[i][TableColumnName.Value2.ToString()] + "'");
                        }
                    }
                    else
                    {
                        if ((propertyType == PropertyTypeEnum.Integer) || (propertyType == PropertyTypeEnum.Decimal) || (propertyType == PropertyTypeEnum.Count))
                        {
                            decimal value;
                            decimal.TryParse(_dtCondition.Rows[i][TableColumnName.Value1.ToString()].ToString(), out value);
                            if (value != 0 && showFormat != string.Empty)
                            {
                                txtShowCondition.AppendText("'" + string.Format(showFormat, value) + "'");
                            }
                            else
                            {
                                txtShowCondition.AppendText("'" + _dtCondition.Rows[i][TableColumnName.Value1.ToString()] + "'");
                            }
                        }
                        else if (propertyType == PropertyTypeEnum.Date)
                        {
                            DateTime value;
                            DateTime.TryParse(_dtCondition.Rows[i][TableColumnName.RealValue1.ToString()].ToString(), out value);
                            string date = string.Empty;
                            ConvertDate.ConvertDominiDateToPersianDate(ref date, value);
                            if (date.Length > 10) { date = date.Substring(0, 10); }
                            txtShowCondition.AppendText("'" + date + "'");
                        }
                        else
                        {
                            txtShowCondition.AppendText("'" + _dtCondition.Rows[i][TableColumnName.Value1.ToString()] + "'");
                        }
                    }
                }

                txtShowCondition.AppendText(Environment.NewLine);

                // AND and OR are shown with the same words as the btnAnd and btnOr captions. The
                // last row, still being built, shows an empty line here.
                string AO = _dtCondition.Rows[i][TableColumnName.AO.ToString()].ToString().Replace("AND", "و").Replace("OR", "یا");
                txtShowCondition.AppendText(AO);
                // Uses strOperation.Length as the selection length, which is at least 15
                // characters because of the padding. This reaches past the short AO text to the
                // end of the box.
                txtShowCondition.Select(txtShowCondition.Text.Length - AO.Length, strOperation.Length);
                txtShowCondition.SelectionColor = Color.Blue;

                txtShowCondition.AppendText(Environment.NewLine);
            }

            // Scrolls so that the newest row stays in view.
            txtShowCondition.ScrollToCaret();
        }

        /// <summary>
        /// Returns the display text for each comparison. NON, Text and Value fall to the default
        /// and give an empty string.
        /// </summary>
        private string GetOperationText(Operations operation)
        {
            switch (operation)
            {
                case Operations.Equal:
                    return "مساوی با";
                case Operations.NotEqual:
                    return "نا مساوی با";
                case Operations.Includ:
                    return "شامل";
                case Operations.StartWith:
                    return "شروع شود با";
                case Operations.EndWith:
                    return "تمام شود با";
                case Operations.BigThan:
                    return "بزرگ تر از";
                case Operations.LessThan:
                    return "کوچک تر از";
                case Operations.BigEqual:
                    return "بزرگتر مساوی با";
                case Operations.LessEqual:
                    return "کوچکتر مساوی با";
                case Operations.Between:
                    return "ما بین";
                case Operations.OutBetween:
                    return "خارج از مابین";
                case Operations.IsEmpty:
                    return "خالی باشد";
                case Operations.NotEmpty:
                    return "خالی نباشد";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds the WHERE fragment from the condition rows in order, joining each row to the next
        /// with the AO stored on the earlier row and leaving the last row's AO out. For example,
        /// two rows (Count &gt; 5, AND) and (GoodName Includ "x") give " [Count]  &gt; N'5' AND
        /// [GoodName] LIKE N'%x%'". Rows are joined flat and no parentheses are added, so AND and
        /// OR follow SQL precedence.
        /// </summary>
        private string CreateSQLCondition()
        {
            if (_dtCondition == null)
            {
                return string.Empty;
            }

            if (_dtCondition.Rows.Count == 0)
            {
                return string.Empty;
            }

            string strCondition = string.Empty;
            for (int i = 0; i < _dtCondition.Rows.Count; i++)
            {

                // PropertyID is stored as text, so it is parsed back into a Guid for the
                // comparisons below.
                Guid propertyID = new Guid(_dtCondition.Rows[i][TableColumnName.PropertyID.ToString()].ToString());
                Operations operation = (Operations)_dtCondition.Rows[i][TableColumnName.Operation.ToString()];
                PropertyTypeEnum propertyType = (PropertyTypeEnum)_dtCondition.Rows[i][TableColumnName.PropertyType.ToString()];
                string value1 = _dtCondition.Rows[i][TableColumnName.RealValue1.ToString()].ToString();
                string value2 = _dtCondition.Rows[i][TableColumnName.RealValue2.ToString()].ToString();

                // The joiner is padded with a space on each side, giving " AND " or " OR ".
                string AO = " " + _dtCondition.Rows[i][TableColumnName.AO.ToString()] + " ";

                // These two fixed GUIDs are the ones RefreshProperties gives to its synthetic
                // "good name" and "count" entries. They map to named columns, and every other
                // property is addressed by its GUID as a bracketed column name.
                if (propertyID == new Guid("CD512CF6-E1D3-4601-8425-117A7ACD87AA"))
                {
                    strCondition = strCondition + " [GoodName] ";
                }
                else if (propertyID == new Guid("17C8D1B9-3763-453E-9763-45EDC074887C"))
                {
                    strCondition = strCondition + " [Count] ";
                }
                else
                {
                    // Guid.ToString gives the lower-case hyphenated form. That is why
                    // btnShow_Click also tries lower case when it matches property columns.
                    strCondition = strCondition + " [" + propertyID.ToString() + "] ";
                }

                // For group-reference properties the display text in Value1 and Value2 is
                // compared, not the stored Real values.
                if (propertyType == PropertyTypeEnum.RefrenceToGroup)
                {
                    value1 = _dtCondition.Rows[i][TableColumnName.Value1.ToString()].ToString();
                    value2 = _dtCondition.Rows[i][TableColumnName.Value2.ToString()].ToString();
                }

                // Empty numeric bounds become "0", so a range with a missing end still produces a
                // valid comparison.
                if (propertyType == PropertyTypeEnum.Count ||
                    propertyType == PropertyTypeEnum.Decimal ||
                    propertyType == PropertyTypeEnum.Integer)
                {
                    if (value1 == string.Empty) { value1 = "0"; }
                    if (value2 == string.Empty) { value2 = "0"; }
                }

                // Dates are expanded to whole-day bounds. Equal becomes a BETWEEN over midnight to
                // 23:59:59 of the same day, and NotEqual becomes the NOT BETWEEN of that range. A
                // date that fails to parse becomes DateTime.MinValue rather than an error.
                if (propertyType == PropertyTypeEnum.Date)
                {
                    DateTime dt1;
                    DateTime.TryParse(_dtCondition.Rows[i][TableColumnName.RealValue1.ToString()].ToString(), out dt1);
                    // The day's bounds are formatted with the current culture, so the / separators
                    // and the calendar used for yyyy follow that culture's settings.
                    value1 = dt1.ToString("yyyy/MM/dd 00:00:00");

                    DateTime dt2;
                    DateTime.TryParse(_dtCondition.Rows[i][TableColumnName.RealValue2.ToString()].ToString(), out dt2);
                    // value2 starts as the end of the day in RealValue2. Only the Between and
                    // OutBetween range editors fill that column.
                    value2 = dt2.ToString("yyyy/MM/dd 23:59:59");

                    if (operation == Operations.Equal)
                    {
                        operation = Operations.Between;
                        value2 = dt1.ToString("yyyy/MM/dd 23:59:59");
                    }
                    if (operation == Operations.NotEqual)
                    {
                        operation = Operations.OutBetween;
                        value2 = dt1.ToString("yyyy/MM/dd 23:59:59");
                    }

                    // Moves a "greater than" date to the end of the day, so the chosen day itself
                    // is excluded apart from its last minute.
                    if (operation == Operations.BigThan)
                    {
                        value1 = dt1.ToString("yyyy/MM/dd 23:59:00");
                    }
                }

                // Doubles single quotes so that a value cannot close the N'...' literal it is
                // placed in.
                value1 = value1.Replace("'", "''");
                value2 = value2.Replace("'", "''");

                switch (operation)
                {
                    // Every value, numeric ones included, is sent as an N'' string literal. The
                    // LIKE cases add no leading space because the column text already ends with
                    // one.
                    case Operations.Equal:
                        strCondition = strCondition + " = N'" + value1 + "'";
                        break;
                    case Operations.NotEqual:
                        strCondition = strCondition + " <> N'" + value1 + "'";
                        break;
                    case Operations.Includ:
                        strCondition = strCondition + "LIKE N'%" + value1 + "%'";
                        break;
                    case Operations.StartWith:
                        strCondition = strCondition + "LIKE N'" + value1 + "%'";
                        break;
                    case Operations.EndWith:
                        strCondition = strCondition + "LIKE N'%" + value1 + "'";
                        break;
                    case Operations.BigThan:
                        strCondition = strCondition + " > N'" + value1 + "'";
                        break;
                    case Operations.LessThan:
                        strCondition = strCondition + " < N'" + value1 + "'";
                        break;
                    case Operations.BigEqual:
                        strCondition = strCondition + " >= N'" + value1 + "'";
                        break;
                    case Operations.LessEqual:
                        strCondition = strCondition + " <= N'" + value1 + "'";
                        break;
                    case Operations.Between:
                        strCondition = strCondition + " BETWEEN N'" + value1 + "' AND N'" + value2 + "'";
                        break;
                    case Operations.OutBetween:
                        strCondition = strCondition + " NOT BETWEEN N'" + value1 + "' AND N'" + value2 + "'";
                        break;
                    // Numeric columns test for NULL, and text columns test for the empty string.
                    case Operations.IsEmpty:
                        if (propertyType == PropertyTypeEnum.Count ||
                            propertyType == PropertyTypeEnum.Decimal ||
                            propertyType == PropertyTypeEnum.Integer)
                        {
                            // A numeric IsEmpty tests only for NULL, so a stored zero counts as
                            // not empty.
                            strCondition = strCondition + " is null ";
                        }
                        else
                        {
                            // A text IsEmpty compares with the empty string, so a NULL value does
                            // not match it.
                            strCondition = strCondition + " = ''";
                        }
                        break;
                    case Operations.NotEmpty:
                        if ((propertyType == PropertyTypeEnum.Count) ||
                            (propertyType == PropertyTypeEnum.Decimal) ||
                            (propertyType == PropertyTypeEnum.Integer))
                        {
                            strCondition = strCondition + " is not null ";
                        }
                        else
                        {
                            strCondition = strCondition + " <> ''";
                        }
                        break;
                    default:
                        break;
                }
                // Leaves out the last row's AO. btnShow always stamps AND on that row before this
                // runs.
                if (i != _dtCondition.Rows.Count - 1)
                {
                    strCondition = strCondition + AO;
                }
            }

            return strCondition;
        }
        #endregion

        #region Others Event
        /// <summary>
        /// Shows the current row's image and group path. The reset happens first, so stale data is
        /// cleared even while events are held back.
        /// </summary>
        private void AfterSelectRow()
        {
            lblGroupTree.Text = string.Empty;
            pcbImage.Image = Resources.CubeButton;

            if (!_bRaiseEvent)
            {
                return;
            }

            if (extendedGridEXView1.CurrentRow != null)
            {
                if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()] != null)
                {
                    if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value != null)
                    {
                        if (extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value is Guid)
                        {
                            // Loads the full Good each time a row is selected, in order to read
                            // its image and its group.
                            Classes.Goods.Good goodClass = ValvoTo.Classes.Goods.Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value);
                            if (goodClass != null)
                            {
                                pcbImage.Image = goodClass.Image;
                                // The label shows a fixed prefix followed by the path that
                                // Group.GetTree returns for the good's group.
                                lblGroupTree.Text = "گروه کالا: " + ValvoTo.Classes.Goods.Group.GetTree(goodClass.Group, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads a Good for each ticked row. Rows are cast to Guid without a check, and the result
        /// of Load is added unchecked.
        /// </summary>
        public GoodCollection SelectedGoods()
        {
            GoodCollection goodCollection = new GoodCollection();
            foreach (GridEXRow gridEXRow in extendedGridEXView1.MainGridEX.GetRows())
            {
                bool bSelected = false;
                if (gridEXRow.Cells["Selected"].Value != null)
                {
                    // Uses the same tick test as the bulk actions: the cell text must parse as
                    // True.
                    bool.TryParse(gridEXRow.Cells["Selected"].Value.ToString(), out bSelected);
                }
                if (bSelected == true)
                {
                    Guid goodID = (Guid)gridEXRow.Cells[Classes.Goods.Good.Fields.GoodID.ToString()].Value;
                    goodCollection.Add(Classes.Goods.Good.Load(goodID));
                }
            }
            return goodCollection;

        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposed in Dispose together with the control. It holds the components that the designer
        /// registers.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// A read-only display of the condition, which CreateCondition rewrites in full after each
        /// change.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtShowCondition;
        /// <summary>
        /// Its SelectedGroup drives the property list, the group filter and the captions of the
        /// property columns.
        /// </summary>
        private GoodGroupsUserControl showGoodGroupsUserControl1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// The result grid. The handlers find rows through CurrentRow and through the GoodID and
        /// Selected cells.
        /// </summary>
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// Raises New, Edit, Delete, Refresh, Print, Exit and Help, and each of these is wired to a
        /// toolbar1_ handler in InitializeComponent.
        /// </summary>
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        /// <summary>
        /// Bound to Property objects, with PropertyName shown and PropertyID as the value.
        /// </summary>
        private MyComboBoxUserControl cmbProperties;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Bound to the operation table from RefreshOperation, so its SelectedValue is an
        /// Operations value.
        /// </summary>
        private MyComboBoxUserControl cmbOperation;
        private MyJanusButtonUserControl btnOr;
        private MyJanusButtonUserControl btnAnd;
        /// <summary>
        /// Holds the single-value editor. After construction, the code shows either pnlControl or
        /// pnlControl2 and hides the other.
        /// </summary>
        private System.Windows.Forms.Panel pnlControl;
        private MyJanusButtonUserControl btnDelete;
        private MyJanusButtonUserControl btnShow;
        private System.Windows.Forms.Label lblCount;
        /// <summary>
        /// Holds the range editors in pnlValue1 and pnlValue2, with a label in the middle column
        /// between them.
        /// </summary>
        private System.Windows.Forms.Panel pnlControl2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlValue1;
        private System.Windows.Forms.Panel pnlValue2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The selected store, used only while chkIgnorStore is unticked.
        /// </summary>
        private MyComboBoxUserControl cmbStore;
        /// <summary>
        /// Ticked by default, so searches ignore the store until the user unticks this box.
        /// </summary>
        private MyCheckedBoxUserControl chkIgnorStore;
        private System.Windows.Forms.Splitter splitter2;
        /// <summary>
        /// Ticked by default, so the group filter covers the selected group's descendants unless
        /// the user unticks this box.
        /// </summary>
        private MyCheckedBoxUserControl chkAllChildGroups;
        /// <summary>
        /// Shows the selected row's image, or the CubeButton resource when no good is loaded.
        /// </summary>
        private ValvoTo.UserControls.Global.MyPictureBoxUserControl pcbImage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Shows the selected good's group path. It is cleared whenever the row selection changes.
        /// </summary>
        private System.Windows.Forms.Label lblGroupTree;
        private Janus.Windows.EditControls.UIButton btnShowAllGoods;
        private Janus.Windows.EditControls.UIButton btnChangeGroup;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Ticks or unticks every row. btnShow_Click and btnShowAllGoods_Click untick it before new
        /// results appear.
        /// </summary>
        private MyCheckedBoxUserControl chkSelectAll;
        private System.Windows.Forms.Panel panel5;
        private Janus.Windows.EditControls.UIButton btnPrintTag1;
        private Janus.Windows.EditControls.UIButton btnEditCommonProps;
        /// <summary>
        /// Disabled in Load when Pak is 1.
        /// </summary>
        private Janus.Windows.EditControls.UIButton btnMergGood;

        protected override void Dispose(bool disposing)
        {
            // The designer attached these handlers. They are detached so that changing the
            // selection during disposal does not run the handlers against controls that are
            // already gone.
            cmbOperation.SelectedIndexChanged -= cmbOperation_SelectedIndexChanged;
            cmbProperties.SelectedIndexChanged -= cmbProperties_SelectedIndexChanged;
            // components is disposed only on an explicit Dispose call, not when this method runs
            // with disposing set to false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires most handlers, including the combo, button
        /// and toolbar events. It also sets defaults that the code relies on: both checkboxes start
        /// ticked, both condition combos are drop-down lists, and the grid starts with editing off
        /// until a search turns it on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchGoodUserControl));
            this.showGoodGroupsUserControl1 = new GoodGroupsUserControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnShowAllGoods = new Janus.Windows.EditControls.UIButton();
            this.chkAllChildGroups = new MyCheckedBoxUserControl();
            this.chkIgnorStore = new MyCheckedBoxUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbStore = new MyComboBoxUserControl();
            this.pnlControl2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlValue1 = new System.Windows.Forms.Panel();
            this.pnlValue2 = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnShow = new MyJanusButtonUserControl();
            this.btnDelete = new MyJanusButtonUserControl();
            this.btnOr = new MyJanusButtonUserControl();
            this.btnAnd = new MyJanusButtonUserControl();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.cmbOperation = new MyComboBoxUserControl();
            this.cmbProperties = new MyComboBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.txtShowCondition = new System.Windows.Forms.RichTextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pcbImage = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblGroupTree = new System.Windows.Forms.Label();
            this.btnChangeGroup = new Janus.Windows.EditControls.UIButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkSelectAll = new MyCheckedBoxUserControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnPrintTag1 = new Janus.Windows.EditControls.UIButton();
            this.btnEditCommonProps = new Janus.Windows.EditControls.UIButton();
            this.btnMergGood = new Janus.Windows.EditControls.UIButton();
            this.panel2.SuspendLayout();
            this.pnlControl2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // showGoodGroupsUserControl1
            // 
            this.showGoodGroupsUserControl1.AllowDragItems = true;
            this.showGoodGroupsUserControl1.AllowDrop = true;
            this.showGoodGroupsUserControl1.AllowSelectLeve = false;
            this.showGoodGroupsUserControl1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.showGoodGroupsUserControl1.DataSource = null;
            this.showGoodGroupsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showGoodGroupsUserControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.showGoodGroupsUserControl1.Location = new System.Drawing.Point(0, 0);
            this.showGoodGroupsUserControl1.Name = "showGoodGroupsUserControl1";
            this.showGoodGroupsUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showGoodGroupsUserControl1.SelectChildsAfterChecked = true;
            this.showGoodGroupsUserControl1.SelectedGroup = null;
            this.showGoodGroupsUserControl1.SelectedGroups = null;
            this.showGoodGroupsUserControl1.SelectedNode = null;
            this.showGoodGroupsUserControl1.ShowAllGroups = false;
            this.showGoodGroupsUserControl1.ShowClasses = false;
            this.showGoodGroupsUserControl1.ShowExcelButton = true;
            this.showGoodGroupsUserControl1.Size = new System.Drawing.Size(200, 506);
            this.showGoodGroupsUserControl1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnShowAllGoods);
            this.panel2.Controls.Add(this.chkAllChildGroups);
            this.panel2.Controls.Add(this.chkIgnorStore);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cmbStore);
            this.panel2.Controls.Add(this.pnlControl2);
            this.panel2.Controls.Add(this.lblCount);
            this.panel2.Controls.Add(this.btnShow);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnOr);
            this.panel2.Controls.Add(this.btnAnd);
            this.panel2.Controls.Add(this.pnlControl);
            this.panel2.Controls.Add(this.cmbOperation);
            this.panel2.Controls.Add(this.cmbProperties);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(670, 107);
            this.panel2.TabIndex = 2;
            // 
            // btnShowAllGoods
            // 
            this.btnShowAllGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowAllGoods.Location = new System.Drawing.Point(417, 78);
            this.btnShowAllGoods.Name = "btnShowAllGoods";
            this.btnShowAllGoods.Size = new System.Drawing.Size(203, 23);
            this.btnShowAllGoods.TabIndex = 9;
            this.btnShowAllGoods.Text = "نمایش همه کالاهای گروه انتخاب شده";
            this.btnShowAllGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnShowAllGoods.Click += new System.EventHandler(this.btnShowAllGoods_Click);
            // 
            // chkAllChildGroups
            // 
            this.chkAllChildGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAllChildGroups.AutoSize = true;
            this.chkAllChildGroups.Checked = true;
            this.chkAllChildGroups.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllChildGroups.Location = new System.Drawing.Point(18, 8);
            this.chkAllChildGroups.Name = "chkAllChildGroups";
            this.chkAllChildGroups.Property = null;
            this.chkAllChildGroups.Size = new System.Drawing.Size(156, 17);
            this.chkAllChildGroups.TabIndex = 2;
            this.chkAllChildGroups.Text = "زیر گروه ها نیز جستجو شوند";
            this.chkAllChildGroups.UseVisualStyleBackColor = true;
            // 
            // chkIgnorStore
            // 
            this.chkIgnorStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIgnorStore.AutoSize = true;
            this.chkIgnorStore.Checked = true;
            this.chkIgnorStore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnorStore.Location = new System.Drawing.Point(213, 8);
            this.chkIgnorStore.Name = "chkIgnorStore";
            this.chkIgnorStore.Property = null;
            this.chkIgnorStore.Size = new System.Drawing.Size(130, 17);
            this.chkIgnorStore.TabIndex = 1;
            this.chkIgnorStore.Text = "انبار در نظر گرفته نشود";
            this.chkIgnorStore.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(626, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "انبار:";
            // 
            // cmbStore
            // 
            this.cmbStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStore.FormattingEnabled = true;
            this.cmbStore.IsForce = false;
            this.cmbStore.Location = new System.Drawing.Point(349, 6);
            this.cmbStore.Name = "cmbStore";
            this.cmbStore.Property = null;
            this.cmbStore.Size = new System.Drawing.Size(271, 21);
            this.cmbStore.TabIndex = 0;
            // 
            // pnlControl2
            // 
            this.pnlControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlControl2.BackColor = System.Drawing.Color.FromArgb(223, 228, 255);
            this.pnlControl2.Controls.Add(this.tableLayoutPanel1);
            this.pnlControl2.Location = new System.Drawing.Point(112, 40);
            this.pnlControl2.Name = "pnlControl2";
            this.pnlControl2.Size = new System.Drawing.Size(231, 29);
            this.pnlControl2.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlValue1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlValue2, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(231, 29);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.label3.Location = new System.Drawing.Point(103, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.MinimumSize = new System.Drawing.Size(25, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 29);
            this.label3.TabIndex = 10;
            this.label3.Text = "و";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlValue1
            // 
            this.pnlValue1.BackColor = System.Drawing.Color.FromArgb(223, 228, 255);
            this.pnlValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlValue1.Location = new System.Drawing.Point(128, 0);
            this.pnlValue1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlValue1.Name = "pnlValue1";
            this.pnlValue1.Size = new System.Drawing.Size(103, 29);
            this.pnlValue1.TabIndex = 0;
            // 
            // pnlValue2
            // 
            this.pnlValue2.BackColor = System.Drawing.Color.FromArgb(223, 228, 255);
            this.pnlValue2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlValue2.Location = new System.Drawing.Point(0, 0);
            this.pnlValue2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlValue2.Name = "pnlValue2";
            this.pnlValue2.Size = new System.Drawing.Size(103, 29);
            this.pnlValue2.TabIndex = 1;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(164, 72);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(148, 13);
            this.lblCount.TabIndex = 9;
            this.lblCount.Text = "(موجودی بر مبنای واحد اصلی)";
            this.lblCount.Visible = false;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShow.Image = Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnShow.ImageSize = new System.Drawing.Size(24, 12);
            this.btnShow.Location = new System.Drawing.Point(63, 80);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(44, 21);
            this.btnShow.TabIndex = 7;
            this.btnShow.ToolTipText = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Image = Resources.Delete;
            this.btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnDelete.ImageSize = new System.Drawing.Size(12, 12);
            this.btnDelete.Location = new System.Drawing.Point(13, 80);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(44, 21);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.ToolTipText = "حذف شرط آخر";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOr
            // 
            this.btnOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOr.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOr.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOr.Location = new System.Drawing.Point(13, 43);
            this.btnOr.Name = "btnOr";
            this.btnOr.Size = new System.Drawing.Size(44, 21);
            this.btnOr.TabIndex = 6;
            this.btnOr.Text = "یا";
            this.btnOr.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOr.Click += new System.EventHandler(this.btnOr_Click);
            // 
            // btnAnd
            // 
            this.btnAnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAnd.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnAnd.ImageSize = new System.Drawing.Size(24, 24);
            this.btnAnd.Location = new System.Drawing.Point(63, 43);
            this.btnAnd.Name = "btnAnd";
            this.btnAnd.Size = new System.Drawing.Size(44, 21);
            this.btnAnd.TabIndex = 5;
            this.btnAnd.Text = "و";
            this.btnAnd.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
            // 
            // pnlControl
            // 
            this.pnlControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlControl.BackColor = System.Drawing.Color.FromArgb(223, 228, 255);
            this.pnlControl.Location = new System.Drawing.Point(111, 40);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(232, 29);
            this.pnlControl.TabIndex = 3;
            // 
            // cmbOperation
            // 
            this.cmbOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOperation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbOperation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperation.FormattingEnabled = true;
            this.cmbOperation.IsForce = true;
            this.cmbOperation.Location = new System.Drawing.Point(349, 44);
            this.cmbOperation.Name = "cmbOperation";
            this.cmbOperation.Property = null;
            this.cmbOperation.Size = new System.Drawing.Size(112, 21);
            this.cmbOperation.TabIndex = 4;
            this.cmbOperation.SelectedIndexChanged += new System.EventHandler(this.cmbOperation_SelectedIndexChanged);
            // 
            // cmbProperties
            // 
            this.cmbProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbProperties.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbProperties.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbProperties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProperties.FormattingEnabled = true;
            this.cmbProperties.IsForce = true;
            this.cmbProperties.Location = new System.Drawing.Point(478, 44);
            this.cmbProperties.Name = "cmbProperties";
            this.cmbProperties.Property = null;
            this.cmbProperties.Size = new System.Drawing.Size(142, 21);
            this.cmbProperties.TabIndex = 3;
            this.cmbProperties.SelectedIndexChanged += new System.EventHandler(this.cmbProperties_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(626, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "ویژگی:";
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = InheritableBoolean.False;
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
            this.extendedGridEXView1.FilterMode = FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = GroupTotals.Always;
            this.extendedGridEXView1.HideColumnsWhenGrouped = InheritableBoolean.False;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 339);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = false;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(670, 167);
            this.extendedGridEXView1.TabIndex = 0;
            this.extendedGridEXView1.TotalRow = InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // txtShowCondition
            // 
            this.txtShowCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShowCondition.BackColor = System.Drawing.Color.AliceBlue;
            this.txtShowCondition.Location = new System.Drawing.Point(133, 0);
            this.txtShowCondition.Name = "txtShowCondition";
            this.txtShowCondition.ReadOnly = true;
            this.txtShowCondition.Size = new System.Drawing.Size(534, 138);
            this.txtShowCondition.TabIndex = 0;
            this.txtShowCondition.Text = "";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Silver;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(670, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 506);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = true;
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
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.PrintToolTipText = "چاپ لیبل";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = false;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(670, 37);
            this.toolbar1.TabIndex = 6;
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.Silver;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 286);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(670, 3);
            this.splitter2.TabIndex = 7;
            this.splitter2.TabStop = false;
            // 
            // pcbImage
            // 
            this.pcbImage.BackColor = System.Drawing.Color.Transparent;
            this.pcbImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage.Image = Resources.CubeButton;
            this.pcbImage.Location = new System.Drawing.Point(7, 8);
            this.pcbImage.Name = "pcbImage";
            this.pcbImage.Size = new System.Drawing.Size(120, 122);
            this.pcbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage.TabIndex = 107;
            this.pcbImage.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pcbImage);
            this.panel1.Controls.Add(this.txtShowCondition);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 144);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(670, 142);
            this.panel1.TabIndex = 108;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.showGoodGroupsUserControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(673, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 506);
            this.panel3.TabIndex = 109;
            // 
            // lblGroupTree
            // 
            this.lblGroupTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupTree.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblGroupTree.Location = new System.Drawing.Point(0, 0);
            this.lblGroupTree.Name = "lblGroupTree";
            this.lblGroupTree.Size = new System.Drawing.Size(655, 22);
            this.lblGroupTree.TabIndex = 315;
            this.lblGroupTree.Text = "---";
            this.lblGroupTree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnChangeGroup
            // 
            this.btnChangeGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnChangeGroup.Location = new System.Drawing.Point(91, 0);
            this.btnChangeGroup.Name = "btnChangeGroup";
            this.btnChangeGroup.Size = new System.Drawing.Size(75, 28);
            this.btnChangeGroup.TabIndex = 3;
            this.btnChangeGroup.Text = "تغییر گروه";
            this.btnChangeGroup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnChangeGroup.Click += new System.EventHandler(this.btnChangeGroup_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblGroupTree);
            this.panel4.Controls.Add(this.chkSelectAll);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 289);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(670, 22);
            this.panel4.TabIndex = 317;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkSelectAll.Location = new System.Drawing.Point(655, 0);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Property = null;
            this.chkSelectAll.Size = new System.Drawing.Size(15, 22);
            this.chkSelectAll.TabIndex = 317;
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnPrintTag1);
            this.panel5.Controls.Add(this.btnEditCommonProps);
            this.panel5.Controls.Add(this.btnChangeGroup);
            this.panel5.Controls.Add(this.btnMergGood);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 311);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(670, 28);
            this.panel5.TabIndex = 318;
            // 
            // btnPrintTag1
            // 
            this.btnPrintTag1.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrintTag1.Location = new System.Drawing.Point(309, 0);
            this.btnPrintTag1.Name = "btnPrintTag1";
            this.btnPrintTag1.Size = new System.Drawing.Size(84, 28);
            this.btnPrintTag1.TabIndex = 0;
            this.btnPrintTag1.Text = "چاپ تگ";
            this.btnPrintTag1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPrintTag1.Click += new System.EventHandler(this.btnPrintTag1_Click);
            // 
            // btnEditCommonProps
            // 
            this.btnEditCommonProps.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEditCommonProps.Location = new System.Drawing.Point(166, 0);
            this.btnEditCommonProps.Name = "btnEditCommonProps";
            this.btnEditCommonProps.Size = new System.Drawing.Size(143, 28);
            this.btnEditCommonProps.TabIndex = 2;
            this.btnEditCommonProps.Text = "ویرایش ویژگی های مشترک";
            this.btnEditCommonProps.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnEditCommonProps.Click += new System.EventHandler(this.btnEditCommonProps_Click);
            // 
            // btnMergGood
            // 
            this.btnMergGood.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMergGood.Location = new System.Drawing.Point(0, 0);
            this.btnMergGood.Name = "btnMergGood";
            this.btnMergGood.Size = new System.Drawing.Size(91, 28);
            this.btnMergGood.TabIndex = 4;
            this.btnMergGood.Text = "یکی شود با...";
            this.btnMergGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnMergGood.Click += new System.EventHandler(this.btnMergGood_Click);
            // 
            // SearchGoodUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolbar1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel3);
            this.Name = "SearchGoodUserControl";
            this.Size = new System.Drawing.Size(873, 506);
            this.Load += new System.EventHandler(this.SearchGoodUserControl_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlControl2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
