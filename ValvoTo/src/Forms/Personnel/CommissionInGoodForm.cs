/*
 * Lets a user pick a salesperson, view the goods assigned to them with a commission percentage,
 * and edit that list. Loading the form triggers Refresh, which fills the salesperson combo.
 * Choosing a person, in the combo or by typing a code and pressing Enter, loads that person's
 * stored goods into _dtSallerGoods, and ReftechGrid binds that table to the grid. Edit unlocks the
 * add and remove panel and locks the person selectors; add and remove change only the table and
 * clear _saved, while Save swaps the stored list for the table. _bRaiseEvent keeps binding from
 * re-running the combo handler, and one static instance is reused until the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Personnel;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Personnel
{
    /// <summary>
    /// Screen for assigning goods with a commission percentage to one salesperson. The goods list
    /// is held in _dtSallerGoods and written to the store only on Save, except for toolbar Delete,
    /// which deletes from the store at once.
    /// </summary>
    public class CommissionInGoodForm : ForInheritForm
    {
        #region Variables

        /// <summary>
        /// Single open instance. OnClosed clears it so the next Constructor call builds a new form.
        /// </summary>
        private static CommissionInGoodForm _commissionInGoodFormInstance;
        private System.ComponentModel.IContainer components;
        private ToolbarUserControl toolbar1;
        /// <summary>
        /// Pressing Enter here looks up a salesperson by this numeric code. The box is disabled
        /// during editing.
        /// </summary>
        private UserControls.Engin.MyNumberEditBoxUserControl nebPersonnelCode;
        private UserControls.Engin.MyComboBoxUserControl cmbPersonnels;
        private Label label1;
        private GoodTextBoxUserControl goodTextBoxUserControl1;
        private Label label2;
        private MyNumericUpDownUserControl nudPercent;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private UserControls.Engin.MyJanusButtonUserControl btnRemove;
        private UserControls.Engin.MyJanusButtonUserControl btnAdd;
        private Label label3;
        /// <summary>
        /// Holds the percent box and the add and remove buttons. It is enabled only between Edit
        /// and a successful Save or Cancel, and its EnabledChanged handler also switches the good
        /// text box and the Refresh button.
        /// </summary>
        private Panel pnlMain;

        /// <summary>
        /// While false, cmbPersonnels_SelectedIndexChanged does nothing. This stops data binding
        /// and its own updates from reloading the goods list.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// Local copy of the selected salesperson's goods, with the columns GoodCode, GoodName,
        /// GoodID and Percent. It starts with no columns, is replaced by the stored list on each
        /// selection or by CreateDT on the first add, and ReftechGrid rebinds the grid to it after
        /// every change.
        /// </summary>
        private DataTable _dtSallerGoods = new DataTable();
        /// <summary>
        /// False once a good is added or removed locally. Cancel and Enter in the code box offer to
        /// save before discarding or switching.
        /// </summary>
        private bool _saved = true;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds only the controls. Salespeople and goods are loaded later, when Load runs.
        /// </summary>
        public CommissionInGoodForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the shared instance, creating it on first use. An existing instance is only
        /// brought to the front with Activate, and the form is not shown here, so the caller must
        /// show it.
        /// </summary>
        public static CommissionInGoodForm Constructor()
        {
            if (_commissionInGoodFormInstance == null)
            {
                _commissionInGoodFormInstance = new CommissionInGoodForm();
            }
            else
            {
                _commissionInGoodFormInstance.Activate();
            }
            return _commissionInGoodFormInstance;
        }
        #endregion

        #region Event

        private void CommissionInGoodForm_Load(object sender, EventArgs e)
        {
            // Goes through the toolbar so the first load follows the same path as the Refresh
            // button.
            toolbar1.RaiseRefreshEvent();
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            RefreshPersonnel();
            // Resets the toolbar to its idle state after the personnel list is reloaded.
            toolbar1.Mode = ToolbarMode.None;
        }

        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            // Edit, Delete and Save each check the same update permission on PersonnelGoods. A
            // false result ends the handler with nothing changed.
            if (!Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelGoods,
                    UserAllowsEnum.AllowUpdate, "کالاهای مربوط به پرسنل"))
            {
                return;
            }

            // Editing needs a chosen salesperson. The selectors are then locked so the list being
            // edited cannot switch to another person.
            if (!(cmbPersonnels.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا پرسنل را انتخاب نمایید", "ذخیره", MyMessageBoxIcon.Warning);
                return;
            }
            // Enabling the panel fires pnlMain_EnabledChanged, which enables the good text box and
            // disables Refresh for the length of the edit.
            pnlMain.Enabled = true;
            cmbPersonnels.Enabled = nebPersonnelCode.Enabled = false;
            toolbar1.Mode = ToolbarMode.Edit;
        }

        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            if (!Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelGoods,
                                                                     UserAllowsEnum.AllowUpdate, "کالاهای مربوط به پرسنل"))
            {
                return;
            }

            if (!(cmbPersonnels.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا پرسنل را انتخاب نمایید", "ذخیره", MyMessageBoxIcon.Warning);
                return;
            }

            // Only a data record can be deleted. Group headers and other row types fall through to
            // the "select a good" warning.
            if (extendedGridEXView1.MainGridEX.CurrentRow != null
                && extendedGridEXView1.MainGridEX.CurrentRow.RowType == RowType.Record)
            {
                if (MyMessageBox.Show("از حذف کالا اطمینان دارید؟", "ذخیره", MyMessageBoxButton.YesNo,
                                                   MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // A row with no GoodID value is skipped without any message.
                if (extendedGridEXView1.MainGridEX.CurrentRow.Cells["GoodID"].Value != null)
                {
                    Guid goodId = new Guid(extendedGridEXView1.MainGridEX.CurrentRow.Cells["GoodID"].Value.ToString());
                    // Deletes from the store straight away, not only from the local list as
                    // btnRemove does.
                    if (goodId != Guid.Empty && PersonelGoodGroupsClass.DeleteGood((Guid)cmbPersonnels.SelectedValue, goodId))
                    {
                        // The combo is disabled only between Edit and Save/Cancel. After cycling
                        // the toolbar mode, this test detects edit mode and keeps Save and Cancel
                        // available.
                        toolbar1.Mode = ToolbarMode.Delete;
                        toolbar1.Mode = ToolbarMode.None;
                        if (!cmbPersonnels.Enabled)
                        {
                            toolbar1.SaveButtonEnabled = true;
                            toolbar1.CancelButtonEnabled = true;
                        }
                        // The Guid is quoted so the filter compares it against the Guid column.
                        DataRow[] dataRows = _dtSallerGoods.Select(PersonelGoodGroupsClass.Fields.GoodID + " = '" + goodId + "'");
                        // The row is removed locally only if the table holds it, so the grid stays
                        // in step with the store without a full reload.
                        if (dataRows.Length != 0)
                        {
                            _dtSallerGoods.Rows.Remove(dataRows[0]);
                            ReftechGrid();
                        }
                    }
                }
            }
            else
            {
                // Reached when no row is current or the current row is not a data record.
                MyMessageBox.Show("لطفا کالا را انتخاب نمایید", "ذخیره", MyMessageBoxIcon.Warning);
                return;
            }
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            // The user is asked only when there are unsaved local changes. With none, Cancel goes
            // straight to the reload.
            if (_saved == false)
            {
                DialogResult result = MyMessageBox.Show("آیا مایل به ذخیره تغییرات میباشید؟", "ذخیره", MyMessageBoxButton.YesNoCancel,
                                                   MyMessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Save runs its own confirmation and resets the panel only on success. If it
                    // is declined or fails, the form stays in edit mode.
                    toolbar1.RaiseSaveEvent();
                    return;
                }
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            _saved = true;
            // Reloads the saved goods for the current salesperson, dropping unsaved changes. The
            // sender is ignored.
            cmbPersonnels_SelectedIndexChanged(new object(), new EventArgs());
            // Disabling the panel also disables the good text box and re-enables Refresh, through
            // pnlMain_EnabledChanged.
            pnlMain.Enabled = false;
            cmbPersonnels.Enabled = nebPersonnelCode.Enabled = true;

            // Puts the toolbar into its cancelled state once the saved list has been reloaded.
            toolbar1.Mode = ToolbarMode.Cancel;
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            if (!Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelGoods,
                    UserAllowsEnum.AllowUpdate, "کالاهای مربوط به پرسنل"))
            {
                return;
            }

            // The user confirms before the salesperson check runs, so with nobody selected the
            // confirmation is followed by a warning.
            if (MyMessageBox.Show("آیا از ذخیره تغییرات اطمینان دارید؟", "ذخیره", MyMessageBoxButton.YesNo,
                                                MyMessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            try
            {
                if (!(cmbPersonnels.SelectedValue is Guid))
                {
                    MyMessageBox.Show("لطفا پرسنل را انتخاب نمایید", "ذخیره", MyMessageBoxIcon.Warning);
                    return;
                }

                // Save replaces the whole list: all stored goods of this salesperson are deleted,
                // then the local table is inserted. If the insert does not work properly, _saved
                // stays false and the form stays in edit mode.
                // The stored list is read first and written back if the insert does not complete.
                Guid personnelId = (Guid)cmbPersonnels.SelectedValue;
                DataTable dtStored = PersonelGoodGroupsClass.GetPersonnelGood(personnelId);
                bool inserted = false;
                try
                {
                    PersonelGoodGroupsClass.DeleteGoods(personnelId);
                    inserted = PersonelGoodGroupsClass.InsertGoods(personnelId, _dtSallerGoods).WorkProperly;
                }
                finally
                {
                    // The finally block also runs when DeleteGoods or InsertGoods throws, because
                    // inserted is still false. Example: 3 goods are stored and 4 are in the table.
                    // DeleteGoods removes the 3, InsertGoods reports WorkProperly false, and this
                    // block deletes again and writes the 3 back. _saved stays false, and any
                    // exception then reaches the outer catch and is logged.
                    if (!inserted && dtStored != null)
                    {
                        PersonelGoodGroupsClass.DeleteGoods(personnelId);
                        PersonelGoodGroupsClass.InsertGoods(personnelId, dtStored);
                    }
                }

                // Only a confirmed insert ends edit mode. Disabling the panel re-enables Refresh,
                // and the selectors are unlocked for the next person.
                if (inserted)
                {
                    _saved = true;
                    pnlMain.Enabled = false;
                    cmbPersonnels.Enabled = nebPersonnelCode.Enabled = true;

                    toolbar1.Mode = ToolbarMode.Saved;
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("CommissionInGoodForm", "Save", exception, true);
            }
        }

        /// <summary>
        /// OnClosed disposes the form and clears the shared instance.
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs when the combo selection changes and is also called directly by Cancel to throw
        /// away unsaved changes. It reads only the combo, not its arguments.
        /// </summary>
        private void cmbPersonnels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
                return;

            try
            {
                // Set before loading. The finally restores it even after the early return when
                // nothing is selected.
                _bRaiseEvent = false;
                // With nobody selected, the table and the grid keep whatever they showed before.
                if (!(cmbPersonnels.SelectedValue is Guid))
                {
                    return;
                }
                // Replaces the local table with the stored list. If it comes back without columns,
                // btnAdd builds the schema with CreateDT.
                _dtSallerGoods = PersonelGoodGroupsClass.GetPersonnelGood((Guid)cmbPersonnels.SelectedValue);
                // Rebinds the grid to the freshly loaded table.
                ReftechGrid();
                if (cmbPersonnels.SelectedItem != null)
                {
                    DataRowView row = cmbPersonnels.SelectedItem as DataRowView;
                    if (row != null)
                    {
                        // The combo's rows may lack a PersonnelCode column, in which case the code
                        // box is left as is.
                        if (row.Row.Table.Columns[PersonnelClass.Fields.PersonnelCode.ToString()] != null)
                        {
                            // A database null is not a C# null. Its ToString gives an empty
                            // string, which clears the code box.
                            object value = row.Row[PersonnelClass.Fields.PersonnelCode.ToString()];
                            if (value != null)
                            {
                                nebPersonnelCode.Text = value.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("PersonnelCommissionForm", "cmbPersonnels_SelectedIndexChanged", exception, true);
            }
            finally
            {
                _bRaiseEvent = true;
            }
        }

        private void nebPersonnelCode_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Enter matches. Shift+Enter, for
            // example, does nothing.
            if (e.KeyData == Keys.Return)
            {
                // Offers to save first. The second check refuses the switch if the user declined
                // or the save did not complete.
                if (!_saved)
                {
                    if (MyMessageBox.Show("آیا مایل به ذخیره تغییرات میباشید؟", "ذخیره", MyMessageBoxButton.YesNo,
                                                      MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Runs the Save handler, which may still be declined at its own
                        // confirmation or fail. The check below reads _saved afterward to see if
                        // the save went through.
                        toolbar1.RaiseSaveEvent();
                    }
                }
                if (!_saved)
                {
                    return;
                }
                // The decimal value is truncated to long. Guid.Empty means no match and leaves the
                // selection unchanged. Setting SelectedValue loads that person's goods through the
                // combo handler.
                var personnelID = PersonnelClass.GetPersonnelID((long)nebPersonnelCode.Value);
                if (personnelID != Guid.Empty)
                {
                    // Setting SelectedValue changes the index and runs
                    // cmbPersonnels_SelectedIndexChanged, which loads the person's goods.
                    cmbPersonnels.SelectedValue = personnelID;
                }
            }
        }

        /// <summary>
        /// Runs when the good text box reports a chosen good. It highlights any matching row in the
        /// grid and moves the cursor to the percent box.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            try
            {
                // FindGoodInGrid marshals itself back with Invoke, so the grid search runs on the
                // UI thread. Focus can move before the search finishes.
                System.Threading.Thread findGoodThread = new System.Threading.Thread(FindGoodInGrid);
                if (findGoodThread.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    findGoodThread.Start();
                }
                // Moving to the percent box lets the next Enter add the good through
                // nudPercent_KeyPress.
                nudPercent.Focus();
            }
            catch { }
        }

        private void nudPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character the Enter key produces in KeyPress.
            if (e.KeyChar == '\r')
            {
                // Enter in the percent box adds the good, so code, good and percent can be entered
                // from the keyboard.
                btnAdd.PerformClick();
            }
        }

        /// <summary>
        /// Adds the chosen good to the local table after four checks: a good is chosen, a
        /// salesperson with a non-empty ID is chosen, the good is not already in the list, and the
        /// store does not show it as assigned to a salesperson.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (goodTextBoxUserControl1.SelectedGood == null)
            {
                MyMessageBox.Show("لطفا کالا را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            if (!(cmbPersonnels.SelectedValue is Guid) || ((Guid)cmbPersonnels.SelectedValue) == Guid.Empty)
            {
                MyMessageBox.Show("لطفا فروشنده را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            // The field starts as a table without columns until a salesperson's goods are loaded.
            if (_dtSallerGoods == null || _dtSallerGoods.Columns.Count == 0)
            {
                CreateDT();
            }

            // A good may appear only once in this list.
            if (_dtSallerGoods.Select("GoodID = '" + goodTextBoxUserControl1.SelectedGood.GoodID + "'").Length != 0)
            {
                MyMessageBox.Show("این کالا قبلا به لیست اضافه شده است", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }

            string messageText = string.Empty;
            // Checks the store for the good being assigned to any salesperson. messageText
            // receives the text shown in the warning.
            if (PersonelGoodGroupsClass.GetChequeAssignGood(goodTextBoxUserControl1.SelectedGood.GoodID, ref messageText))
            {
                MyMessageBox.Show($"این کالا قبلا به فروشنده ({messageText}) اختصاص داده شده است", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }

            // The column names come from the same Fields enums that CreateDT uses, so a new row
            // fits both a table built locally and one loaded from the store.
            DataRow dr = _dtSallerGoods.NewRow();
            dr[Good.Fields.GoodName.ToString()] = goodTextBoxUserControl1.SelectedGood.GoodName;
            dr[Good.Fields.GoodCode.ToString()] = goodTextBoxUserControl1.SelectedGood.GoodCode;
            dr[PersonelGoodGroupsClass.Fields.GoodID.ToString()] = goodTextBoxUserControl1.SelectedGood.GoodID;
            // nudPercent has a minimum of 1 and one decimal place, e.g. 2.5.
            dr[PersonelGoodGroupsClass.Fields.Percent.ToString()] = nudPercent.Value;

            // After adding, the good box is cleared and focused for the next entry, and _saved is
            // cleared so that Cancel, Enter in the code box or Save will deal with the change.
            _dtSallerGoods.Rows.Add(dr);
            ReftechGrid();
            goodTextBoxUserControl1.Text = string.Empty;
            goodTextBoxUserControl1.Focus();
            _saved = false;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler reads the current row from the view itself, not from MainGridEX as
                // toolbar Delete does.
                if (extendedGridEXView1.CurrentRow != null
                    && extendedGridEXView1.CurrentRow.RowType == RowType.Record)
                {
                    // Removal is local only. The store changes when Save replaces the list.
                    DataRow[] dataRows =
                        _dtSallerGoods.Select("GoodID = '" +
                                              extendedGridEXView1.CurrentRow.Cells["GoodID"].Value?.ToString() + "'");
                    if (dataRows.Length != 0)
                    {
                        if (MyMessageBox.Show("از حذف این کالا اطمینان دارید؟", "ذخیره", MyMessageBoxButton.YesNo,
                                                          MyMessageBoxIcon.Question) == DialogResult.No)
                        {
                            // Declining leaves both the table and _saved unchanged.
                            return;
                        }
                        _dtSallerGoods.Rows.Remove(dataRows[0]);
                        ReftechGrid();
                    }
                    _saved = false;
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("CommissionInGoodForm", "Remove", exception, true);
            }
        }

        /// <summary>
        /// Opens the double-clicked good in UpdateGoodForm. The grid must have a GoodID column, and
        /// that cell is read as a Guid to load the good.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                if (extendedGridEXView1.CurrentRow != null
                    && extendedGridEXView1.CurrentRow.RowType == RowType.Record
                    && extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    // Opens the good modally and disposes the form once it closes. Any failure is
                    // ignored.
                    ValvoTo.Forms.Engin.UpdateGoodForm updateGoodForm = new UpdateGoodForm(Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                    updateGoodForm.ShowDialog();
                    // The form is disposed right after the modal dialog closes.
                    updateGoodForm.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// The good text box sits outside pnlMain, so its enabled state is copied by hand. Refresh
        /// is blocked while editing.
        /// </summary>
        private void pnlMain_EnabledChanged(object sender, EventArgs e)
        {
            goodTextBoxUserControl1.Enabled = pnlMain.Enabled;
            toolbar1.RefreshButtonEnabled = !pnlMain.Enabled;
        }

        #endregion

        #region Methods

        private void RefreshPersonnel()
        {
            // Binding the data source and resetting the index would raise SelectedIndexChanged.
            // SelectedIndex -1 leaves no salesperson chosen until the user picks one. With no
            // personnel rows the combo keeps its old source.
            _bRaiseEvent = false;
            // If the call returns null or no rows, the combo keeps its previous data source.
            DataTable dtPersonnels = PersonnelClass.GetAllPersonnel(true, true);
            if (dtPersonnels != null && dtPersonnels.Rows.Count > 0)
            {
                cmbPersonnels.DataSource = dtPersonnels;
                cmbPersonnels.DisplayMember = PersonnelClass.Fields.FullName.ToString();
                cmbPersonnels.ValueMember = PersonnelClass.Fields.PersonnelID.ToString();
                // The index is reset while _bRaiseEvent is false, so the goods grid is not
                // reloaded here.
                cmbPersonnels.SelectedIndex = -1;
            }
            _bRaiseEvent = true;
        }

        /// <summary>
        /// Empty schema with the same column names the grid layout and the "GoodID = '...'" filters
        /// use.
        /// </summary>
        private void CreateDT()
        {
            _dtSallerGoods = new DataTable();
            // GoodID is typed Guid so that a filter such as "GoodID = '...'" converts the quoted
            // text to a Guid before comparing. Percent is decimal so that it holds
            // nudPercent.Value as is.
            _dtSallerGoods.Columns.Add(Good.Fields.GoodCode.ToString(), typeof(string));
            _dtSallerGoods.Columns.Add(Good.Fields.GoodName.ToString(), typeof(string));
            _dtSallerGoods.Columns.Add(PersonelGoodGroupsClass.Fields.GoodID.ToString(), typeof(System.Guid));
            _dtSallerGoods.Columns.Add(PersonelGoodGroupsClass.Fields.Percent.ToString(), typeof(decimal));
        }

        /// <summary>
        /// Shows only code, name and percent, in that order. pos advances only for columns that
        /// exist, so if GoodName is missing, Percent takes position 1.
        /// </summary>
        private void ReftechGrid()
        {
            try
            {
                // The grid's printer is taken from the global setting on every refresh.
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                extendedGridEXView1.SetDataSource(_dtSallerGoods, true);
                if (extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // Every column is hidden first, so columns that come from the store, such as
                    // GoodID, never show. Only the three named below are made visible again.
                    foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        column.Visible = false;
                    }
                    int pos = 0;

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Caption =
                            "کد کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Visible = true;
                        pos++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption =
                            "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Visible = true;
                        pos++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[PersonelGoodGroupsClass.Fields.Percent.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[PersonelGoodGroupsClass.Fields.Percent.ToString()].Caption =
                            "پورسانت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[PersonelGoodGroupsClass.Fields.Percent.ToString()].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[PersonelGoodGroupsClass.Fields.Percent.ToString()].Visible = true;
                        pos++;
                    }

                    // Columns are sized to their content only after the visible set is chosen, so
                    // hidden columns take no part in the widths.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode =
                        ColumnAutoSizeMode.DataWidth;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("CommissionInGoodForm", "ReftechGrid", exception, true);
            }
        }

        /// <summary>
        /// Selects the grid row of the chosen good. With several matches the last one wins. Errors
        /// are ignored, e.g. when no good is selected.
        /// </summary>
        private void FindGoodInGrid()
        {
            try
            {
                // Called from the worker thread, the method runs again on the UI thread through
                // Invoke, and the worker waits until that call returns.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(FindGoodInGrid));
                }
                else
                {
                    // The loop does not stop at a match. Each match moves the cursor again, which
                    // is why the last one wins.
                    var rows = extendedGridEXView1.MainGridEX.GetRows();
                    foreach (GridEXRow row in rows)
                    {
                        // A cell that is not a Guid, or a null SelectedGood, throws here, and the
                        // empty catch ends the search quietly.
                        if ((Guid)row.Cells[PersonelGoodGroupsClass.Fields.GoodID.ToString()].Value ==
                            goodTextBoxUserControl1.SelectedGood.GoodID)
                        {
                            extendedGridEXView1.MainGridEX.MoveTo(row);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Disposes the single instance and clears it, so Constructor never returns a closed form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Disposes the shared instance, which is this form when it was opened through
            // Constructor.
            if (_commissionInGoodFormInstance != null)
            {
                _commissionInGoodFormInstance.Dispose(true);
            }
            // Cleared even when it was already null, so the next Constructor call creates a fresh
            // form.
            _commissionInGoodFormInstance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Releases the designer container when disposing is true, then lets the base form release
        /// its own resources. When components is null, only the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds and lays out the controls and wires the event handlers: the six toolbar events,
        /// the combo selection change, Enter in the code box and percent box, the good selection,
        /// the grid double-click, and the panel's enabled change. The panel and the good text box
        /// start disabled, so nothing can be edited before Edit. The percent box starts at 1, with
        /// a minimum of 1 and one decimal place.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvoTo.Forms.Personnel.CommissionInGoodForm));
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.nebPersonnelCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.cmbPersonnels = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.nudPercent = new ValvoTo.UserControls.Global.MyNumericUpDownUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.btnRemove = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAdd = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercent)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = true;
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
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(680, 37);
            this.toolbar1.TabIndex = 7;
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            // 
            // nebPersonnelCode
            // 
            this.nebPersonnelCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebPersonnelCode.AllowDot = false;
            this.nebPersonnelCode.IsForce = false;
            this.nebPersonnelCode.IsNumber = true;
            this.nebPersonnelCode.IsPhone = false;
            this.nebPersonnelCode.Location = new System.Drawing.Point(493, 60);
            this.nebPersonnelCode.MaxLength = 30;
            this.nebPersonnelCode.Name = "nebPersonnelCode";
            this.nebPersonnelCode.Property = null;
            this.nebPersonnelCode.RaiseEvent = true;
            this.nebPersonnelCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebPersonnelCode.Size = new System.Drawing.Size(86, 21);
            this.nebPersonnelCode.TabIndex = 0;
            this.nebPersonnelCode.Text = "0";
            this.nebPersonnelCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebPersonnelCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebPersonnelCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebPersonnelCode_KeyDown);
            // 
            // cmbPersonnels
            // 
            this.cmbPersonnels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPersonnels.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPersonnels.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPersonnels.FormattingEnabled = true;
            this.cmbPersonnels.IsForce = false;
            this.cmbPersonnels.Location = new System.Drawing.Point(229, 60);
            this.cmbPersonnels.Name = "cmbPersonnels";
            this.cmbPersonnels.Property = null;
            this.cmbPersonnels.Size = new System.Drawing.Size(264, 21);
            this.cmbPersonnels.TabIndex = 1;
            this.cmbPersonnels.SelectedIndexChanged += new System.EventHandler(this.cmbPersonnels_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(583, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "فروشنده:";
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Enabled = false;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(197, 86);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(463, 60);
            this.goodTextBoxUserControl1.TabIndex = 2;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(392, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "پورسانت:";
            // 
            // nudPercent
            // 
            this.nudPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudPercent.DecimalPlaces = 1;
            this.nudPercent.Location = new System.Drawing.Point(266, 3);
            this.nudPercent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPercent.Name = "nudPercent";
            this.nudPercent.Size = new System.Drawing.Size(120, 21);
            this.nudPercent.TabIndex = 3;
            this.nudPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPercent.ThousandsSeparator = true;
            this.nudPercent.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudPercent_KeyPress);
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
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Auto;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(6, 227);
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(667, 225);
            this.extendedGridEXView1.TabIndex = 6;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRemove.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnRemove.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnRemove.ImageSize = new System.Drawing.Size(24, 24);
            this.btnRemove.Location = new System.Drawing.Point(190, 31);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(95, 30);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "حذف";
            this.btnRemove.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Image = global::ValvoTo.Properties.Resources.Add;
            this.btnAdd.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnAdd.ImageSize = new System.Drawing.Size(20, 20);
            this.btnAdd.Location = new System.Drawing.Point(291, 31);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(95, 30);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "تایید";
            this.btnAdd.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(242, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 283;
            this.label3.Text = "%";
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.Controls.Add(this.label3);
            this.pnlMain.Controls.Add(this.btnRemove);
            this.pnlMain.Controls.Add(this.btnAdd);
            this.pnlMain.Controls.Add(this.nudPercent);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Enabled = false;
            this.pnlMain.Location = new System.Drawing.Point(191, 155);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(481, 66);
            this.pnlMain.TabIndex = 284;
            this.pnlMain.EnabledChanged += new System.EventHandler(this.pnlMain_EnabledChanged);
            // 
            // CommissionInGoodForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 454);
            this.Controls.Add(this.goodTextBoxUserControl1);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.cmbPersonnels);
            this.Controls.Add(this.nebPersonnelCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "CommissionInGoodForm";
            this.Text = "تعیین پورسانت فروشنده نسبت به کالا";
            this.Load += new System.EventHandler(this.CommissionInGoodForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPercent)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
