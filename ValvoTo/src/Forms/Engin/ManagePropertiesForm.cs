/*
 * Lets a user create, edit and delete the property definitions of one goods group. Toolbar clicks
 * and grid events lead into three routines. DoEdit copies a Property into the editor controls,
 * SetMode switches the toolbar mode and resets the editor, and the Save handler copies the
 * controls back into a Property and adds new ones to SelectedGroup.Properties. Several flags are
 * lowered around programmatic control changes, so the CheckedChanged and SelectedIndexChanged
 * handlers do not re-validate or cascade; this makes the order of assignments in DoEdit and
 * SetMode significant. Type changes and uniqueness are restricted once a property has values or
 * the group tree holds goods.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using ValvoTo.Classes.Goods;
using Janus.Windows.GridEX;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Editor for the properties of one goods group: a grid lists them on the left, and the right
    /// panel edits one at a time under the toolbar's New/Edit/Save/Cancel modes. Changes are made
    /// on the in-memory SelectedGroup.Properties collection; only deletion calls the data layer
    /// here.
    /// </summary>
    public class ManagePropertiesForm : ForInheritForm
    {

        /// <summary>
        /// Starts false, so type changes raised while the form is being built are ignored. It is
        /// set true only after SetMode or DoEdit has loaded a consistent state.
        /// </summary>
        private bool _bRaisecmbTypeSelectedIndexChange = false;
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        private Janus.Windows.GridEX.GridEX grxShowProperties;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAllowShow;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAllowEdit;
        private System.Windows.Forms.NumericUpDown nudRow;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkIsForce;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtPropName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.EditControls.UIComboBox cmbPropType;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShowGroups;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.Label label4;
        private Janus.Windows.EditControls.UIGroupBox grpSelectGroup;
        private System.Windows.Forms.Label lblNotPermissionForProps;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAllowDelete;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkIsUniqueInGroup;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkIsUniqueInDB;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkIsPrice;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkIsCode;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoMultiValue;
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoOneValue;
        /// <summary>
        /// Supplied by the constructor. Its Properties collection is what every refresh binds to
        /// the grid and what Save and Delete change.
        /// </summary>
        public Group SelectedGroup { get; set; }
        /// <summary>
        /// Created by the New button and filled by Save, which adds it to SelectedGroup.Properties.
        /// SetMode clears it in every mode except New, so a cancelled or abandoned new property is
        /// simply dropped.
        /// </summary>
        private Property NewProperty { get; set; }
        /// <summary>
        /// Resolved by name from the grid's current row, so property names must stay unique within
        /// the group. Each read can show the "select a property" warning unless
        /// _showSelectPropMessage is false.
        /// </summary>
        private Property SelectedProperty
        {
            get
            {
                // A property being created has no grid row yet, so New mode never resolves to an
                // existing one.
                if (toolbar1.Mode == ToolbarMode.New)
                    return null;

                // The name cell is the lookup key into SelectedGroup.Properties. A row whose name
                // cell is null falls through to the warning branch, the same as having no current
                // row.
                if (grxShowProperties.CurrentRow != null && grxShowProperties.CurrentRow.Cells[Property.PropertyFields.PropertyName.ToString()].Value != null)
                {
                    return SelectedGroup.Properties[grxShowProperties.CurrentRow.Cells[Property.PropertyFields.PropertyName.ToString()].Value.ToString()];
                }
                else
                {
                    if (_showSelectPropMessage)
                        MyMessageBox.Show("لطفا ابتدا ویژگی مورد نظر را انتخاب نمایید", "ویژگی نامشخص است", MyMessageBoxIcon.Warning);
                    return null;
                }
            }
        }
        /// <summary>
        /// Lowered while code sets controls, so grid selection and checkbox handlers do not react
        /// to programmatic changes.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// Cleared during mouse clicks, so clicking empty grid space does not pop the selection
        /// warning.
        /// </summary>
        private bool _showSelectPropMessage = true;
        /// <summary>
        /// The list chosen for a type-1 property, either picked in the list dialog or loaded by
        /// DoEdit. Save copies its GroupID into RefrenceToGroupID only when the chosen type is
        /// RefrenceToGroup.
        /// </summary>
        public Group RefrenceGroup { get; set; }
        /// <summary>
        /// The group is stored without a null check. The Load handler reads SelectedGroup.GroupID,
        /// so a non-null group is required for the form to open.
        /// </summary>
        public ManagePropertiesForm(Group selectedGroup)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            SelectedGroup = selectedGroup;

            // Non-admins cannot see this box. They still save whatever value DoEdit or SetMode
            // last put in it.
            chkAllowShow.Visible = ValvoToUtilityClass.CurrentUserIsAdmin;
        }
        /// <summary>
        /// The toolbar's RefreshButtonClick is wired to toolbar1_RefreshButtonClick, which binds
        /// the grid and resets the editor to None mode before the user sees the form.
        /// </summary>
        void ManagePropertiesForm_Load(object sender, EventArgs e)
        {
            toolbar1.RaiseRefreshEvent();

            // The price flag is only offered on the base goods group.
            if (SelectedGroup.GroupID != BaseObjects.GoodsGroup.GroupID)
                chkIsPrice.Visible = false;
        }
        #region Toolbar Events
        void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // With no group, the grid stays unbound and the mode is left as it was.
            if (SelectedGroup == null)
                return;
            // SetGrid rebinds rows, and that raises SelectionChanged. With the flag down,
            // rebinding does not load a row into the editor.
            _bRaiseEvent = false;
            Property.SetGrid(SelectedGroup.Properties, grxShowProperties, lblNotPermissionForProps, true);
            _bRaiseEvent = true;
            // None mode clears the editor, disables the edit panel and re-enables the grid. Any
            // unsaved input is therefore discarded on each refresh.
            SetMode(ToolbarMode.None);
        }
        void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            // With no group, NewProperty stays null, so a later save in New mode ends at the "not
            // found" warning rather than adding anything.
            if (SelectedGroup != null)
            {
                NewProperty = SelectedGroup.NewProperty();

                // The row number is the count returned by the data layer. For example, a count of
                // 12 gives Row 12. A count above nudRow.Maximum (1,000,000,000) makes
                // NumericUpDown throw.
                nudRow.Value = Property.GetAllPropsCount();
            }

            // SetMode resets the type combo to index 0 (value 2) and clears the code and price
            // flags. It must run before the lines below, which then enable only the code flag for
            // that default type.
            SetMode(ToolbarMode.New);
            chkIsCode.Enabled = chkIsPrice.Enabled = false;

            chkIsCode.Checked = chkIsPrice.Checked = false;
            if (cmbPropType.SelectedValue.ToString() == "2" || cmbPropType.SelectedValue.ToString() == "3")
                chkIsCode.Enabled = true;
            if (cmbPropType.SelectedValue.ToString() == "3")
                chkIsPrice.Enabled = true;
        }
        /// <summary>
        /// Cancel mode resets the editor and drops NewProperty. Property objects are only written
        /// by Save, so nothing in SelectedGroup.Properties changes.
        /// </summary>
        void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }
        void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // Read once into a local, because each read of SelectedProperty re-resolves the grid
            // row and may show the selection warning again.
            Property SelProperty = SelectedProperty;

            // Built-in properties identified by these BaseObjects IDs are never deleted from here;
            // the click does nothing for them.
            if (SelProperty != null && SelProperty.PropertyID != BaseObjects.GoodAutoCodePropertyID
                  && SelProperty.PropertyID != BaseObjects.GoodBuyUnitPricePropertyID
                  && SelProperty.PropertyID != BaseObjects.GoodCodePropertyID
                  && SelProperty.PropertyID != BaseObjects.GoodGS1CodePropertyID
                  && SelProperty.PropertyID != BaseObjects.GoodMainUnitPropertyID
                  && SelProperty.PropertyID != BaseObjects.GoodNegativeCountPropertyID
                  && SelProperty.PropertyID != BaseObjects.GoodPointOrderPropertyID
                  && SelProperty.PropertyID != BaseObjects.GoodTaxPropertyID
                  && SelProperty.PropertyID != BaseObjects.GoodLimitOrderPropertyID
                  && SelProperty.PropertyID != BaseObjects.GoodTollPropertyID)
            {
                // Either the property itself allows deletion or the current user is an admin.
                if (SelProperty.AllowDelete || ValvoToUtilityClass.CurrentUserIsAdmin)
                {
                    Guid DeletePropGroupID = SelProperty.PropertyID;
                    if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("ویژگی"),
                        "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        // An empty ID means the property was never stored, so it is only removed
                        // from the in-memory collection.
                        if (DeletePropGroupID != Guid.Empty)
                        {
                            var MethodRptrn = Property.Delete(DeletePropGroupID);
                            if (MethodRptrn.WorkProperly)
                            {
                                // The in-memory removal follows the data layer's success. A failed
                                // Delete leaves the collection and grid unchanged and only reports
                                // the error.
                                SelectedGroup.Properties.Remove(SelectedProperty);
                                // Delete mode resets the editor, and the refresh then rebinds the
                                // grid without the removed row.
                                SetMode(ToolbarMode.Delete);
                                toolbar1.RaiseRefreshEvent();
                                grxShowProperties.Focus();
                            }
                            else
                            {
                                // The data layer's own message is preferred. A result with an
                                // empty message falls back to a generic resource string.
                                if (!string.IsNullOrEmpty(MethodRptrn.Message))
                                    MyMessageBox.Show(MethodRptrn.Message, "خطا", MyMessageBoxIcon.Error);
                                else
                                    MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Same steps as the stored case, without any data-layer call.
                            SelectedGroup.Properties.Remove(SelectedProperty);
                            SetMode(ToolbarMode.Delete);
                            toolbar1.RaiseRefreshEvent();
                            grxShowProperties.Focus();
                        }
                    }
                }
                else
                    MyMessageBox.Show("این ویژگی فقط توسط تیم پشتیبانی شرکت نمونه قابل حذف میباشد", "محدودیت دسترسی", MyMessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Entering Edit needs AllowEdit on the property or admin rights. For anyone else
        /// DoEdit(true) shows the restriction message and the mode stays unchanged.
        /// </summary>
        void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }
        void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // Save proceeds in this order: field validation, a duplicate-name scan that depends on
            // the mode, copying every control into the target Property, adding a new one to the
            // group, then Saved mode and a grid refresh.
            if (AllowSave())
            {
                Property CurProp = null;
                if (toolbar1.Mode == ToolbarMode.New && NewProperty != null)
                {
                    if (grxShowProperties.RootTable != null)
                    {
                        grxShowProperties.RootTable.Columns.Add("TempID");

                        for (int i = 0; i < grxShowProperties.RowCount; i++)
                        {
                            // The comparison is exact, so names that differ only in case or
                            // surrounding spaces pass as distinct.
                            if (grxShowProperties.GetRow(i).Cells[Property.PropertyFields.PropertyName.ToString()].Value.ToString() == txtPropName.Text)
                            {
                                MyMessageBox.Show("نام ویژگی تکراری است", "", MyMessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    // NewProperty is not in the grid yet, so every existing row counts in the scan
                    // above.
                    CurProp = NewProperty;
                }

                if (toolbar1.Mode == ToolbarMode.Edit && SelectedGroup != null)
                {
                    // The row being edited is skipped by position, so keeping its own name is not
                    // reported as a duplicate.
                    int currentRow = grxShowProperties.CurrentRow.Position;
                    if (grxShowProperties.RootTable != null)
                    {
                        grxShowProperties.RootTable.Columns.Add("TempID");

                        for (int i = 0; i < grxShowProperties.RowCount; i++)
                        {
                            if (grxShowProperties.GetRow(i).Cells[Property.PropertyFields.PropertyName.ToString()].Value.ToString() == txtPropName.Text && grxShowProperties.GetRow(i).Position != currentRow)
                            {
                                MyMessageBox.Show("نام ویژگی تکراری است", "", MyMessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    // Resolved by name from that same row. This happens before the name is
                    // overwritten below, so the old name still finds it.
                    CurProp = SelectedProperty;
                }
                // Reached when the mode is neither New nor Edit, or in New mode when NewProperty
                // was never created.
                if (CurProp == null)
                {
                    MyMessageBox.Show("ویژگی برای ذخیره کردن یافت نشد!", "ویژگی خالی میباشد", MyMessageBoxIcon.Warning);
                    return;
                }

                // Every field is overwritten from the controls, including the hidden row,
                // allow-edit and allow-delete controls. Those carry whatever DoEdit or SetMode
                // last put in them. The name is stored untrimmed.
                CurProp.PropertyName = txtPropName.Text;
                // The checkbox means "optional", so it is stored inverted. Checked gives IsForce
                // false.
                CurProp.IsForce = !chkIsForce.Checked;
                CurProp.IsUniqueInGroup = chkIsUniqueInGroup.Checked;
                CurProp.IsUniqueInDB = chkIsUniqueInDB.Checked;
                CurProp.AllowDelete = chkAllowDelete.Checked;
                CurProp.AllowEdit = chkAllowEdit.Checked;
                CurProp.AllowShow = chkAllowShow.Checked;
                // The combo item values (1 to 6) must equal the PropertyTypeEnum numbers for this
                // cast to hold.
                CurProp.PropertyType = (PropertyTypeEnum)cmbPropType.SelectedValue;
                // Row comes from the hidden nudRow. A new property gets the count from the New
                // handler, and an edited one keeps its loaded row.
                CurProp.Row = (int)nudRow.Value;
                CurProp.IsCode = chkIsCode.Checked;
                CurProp.IsPrice = chkIsPrice.Checked;
                // Taken from the radio even when the code box is off. In that state the radios are
                // disabled but keep their last checked state.
                CurProp.MultiValue = rdoMultiValue.Checked;
                // AllowSave has already rejected type 1 without a list, so RefrenceGroup is
                // normally set here. For other types the stored RefrenceToGroupID is left as it
                // was.
                if ((PropertyTypeEnum)cmbPropType.SelectedValue == PropertyTypeEnum.RefrenceToGroup)
                {
                    if (RefrenceGroup != null)
                        CurProp.RefrenceToGroupID = RefrenceGroup.GroupID;
                }
                // A new property joins the group only after all its fields are filled. If the
                // duplicate check rejects the save, the collection stays unchanged.
                if (toolbar1.Mode == ToolbarMode.New && SelectedGroup != null)
                    SelectedGroup.Properties.Add(NewProperty);
                // Saved mode resets the editor and re-enables the grid. The refresh then rebinds
                // it so the new or renamed row appears.
                SetMode(ToolbarMode.Saved);
                toolbar1.RaiseRefreshEvent();
            }
        }
        void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
        }
        /// <summary>
        /// Close raises FormClosing, where the toolbar's AllowExit can still cancel it.
        /// </summary>
        void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }
        #endregion
        /// <summary>
        /// Runs on every combo change while _bRaisecmbTypeSelectedIndexChange is up, that is, for
        /// user picks and for the forced index-0 changes made by the code and multi-value handlers.
        /// For example, moving from value 2 to 3 keeps code enabled and enables price, while moving
        /// to 6 unchecks and disables both.
        /// </summary>
        private void cmbPropType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaisecmbTypeSelectedIndexChange)
                return;
            // A property that already has values may change type only to value 2, the first combo
            // item. The combo is then restored to the stored type with the flag down, so the
            // restore does not re-enter this check.
            if (SelectedProperty != null && SelectedProperty.HaveValue && cmbPropType.SelectedValue.ToString() != "2")
            {
                MyMessageBox.Show("از این ویژگی استفاده شده و دارای مقدار میباشد و شما مجاز به تغییر نوع آن نمیباشید", "خطا", MyMessageBoxIcon.Error);
                _bRaisecmbTypeSelectedIndexChange = false;
                // Values are set as int and compared via ToString, so int 2 matches "2".
                cmbPropType.SelectedValue = (int)SelectedProperty.PropertyType;
                _bRaisecmbTypeSelectedIndexChange = true;
                return;
            }

            chkIsCode.Enabled = chkIsPrice.Enabled = false;
            // Value 1 is the reference-to-list type; only it enables list selection. The code flag
            // is offered for values 2 and 3 and the price flag only for 3. For any other value
            // those boxes are unchecked as well as disabled.
            if (cmbPropType.SelectedValue.ToString() == "1")
            {
                // The picker button and its group box are both enabled, so a list can be chosen
                // before saving, which AllowSave requires for value 1.
                btnShowGroups.Enabled = true;
                grpSelectGroup.Enabled = true;
            }
            else
            {
                grpSelectGroup.Enabled = false;
                // RefrenceGroup is not cleared when leaving the list type. Save ignores it unless
                // the type is RefrenceToGroup.
                lblGroupName.Text = "---";
                if (cmbPropType.SelectedValue.ToString() == "2" || cmbPropType.SelectedValue.ToString() == "3")
                    chkIsCode.Enabled = true;
                else
                    chkIsCode.Checked = false;
                if (cmbPropType.SelectedValue.ToString() == "3")
                    chkIsPrice.Enabled = true;
                else
                    chkIsPrice.Checked = false;
            }
        }

        private void btnShowGroups_Click(object sender, EventArgs e)
        {
            try
            {
                // Set only for the lifetime of the list dialog. The finally block restores it even
                // if the dialog throws.
                CheckUserPermission.FromApplication = true;
                // In New mode SelectedProperty is null, so the dialog is opened without a current
                // property.
                EditPropListForm tempForm = new EditPropListForm(SelectedProperty, true);
                if (tempForm.ShowDialog() == DialogResult.OK)
                {
                    // A property with values may re-pick its current list but not switch to
                    // another one.
                    if (SelectedProperty != null && SelectedProperty.HaveValue && tempForm.SelectedGroup != null && tempForm.SelectedGroup.GroupID != SelectedProperty.RefrenceToGroupID)
                    {
                        MyMessageBox.Show("از این ویژگی استفاده شده و دارای مقدار میباشد و شما مجاز به تغییر لیست نمیباشید", "خطا", MyMessageBoxIcon.Error);
                        return;
                    }
                    // An OK with no selection sets RefrenceGroup to null and resets the label, so
                    // AllowSave will ask for a list again for type 1.
                    RefrenceGroup = tempForm.SelectedGroup;
                    if (RefrenceGroup != null)
                    {
                        lblGroupName.Text = RefrenceGroup.GroupName;
                        // The units list forces the "optional" box checked and locks it, which
                        // saves IsForce as false.
                        if (RefrenceGroup.GroupID == BaseObjects.UnitsListGroup.GroupID)
                        {
                            chkIsForce.Checked = true;
                            chkIsForce.Enabled = false;
                        }
                        else
                        {
                            chkIsForce.Enabled = true;
                        }
                    }
                    else
                        lblGroupName.Text = "---";
                }
                tempForm.Dispose();
            }
            finally
            {
                CheckUserPermission.FromApplication = false;
            }
        }
        /// <summary>
        /// Double-click takes the same path as the Edit button, including the permission check.
        /// </summary>
        private void grxShowProperties_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            DoEdit(true);
        }
        /// <summary>
        /// Each user move through the grid copies that row into the disabled editor panel as a
        /// read-only preview.
        /// </summary>
        private void grxShowProperties_SelectionChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvent)
            {
                DoEdit(false);
            }
        }
        /// <summary>
        /// A click on a row repeats the preview. On empty space SelectedProperty returns null
        /// silently, and DoEdit then leaves the editor unchanged.
        /// </summary>
        private void grxShowProperties_MouseClick(object sender, MouseEventArgs e)
        {
            _showSelectPropMessage = false;
            if (_bRaiseEvent)
            {
                DoEdit(false);
            }
            _showSelectPropMessage = true;
        }

        void ManagePropertiesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toolbar decides whether leaving is allowed, for example with unsaved edits. The
            // close is cancelled unless it ends up allowing exit.
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);
            e.Cancel = !toolbar1.AllowExit;
        }

        /// <summary>
        /// Guards chkIsUniqueInGroup_CheckedChanged against its own reverting writes and against
        /// SetMode's reset. _bRaiseEvent is checked there as well.
        /// </summary>
        private bool _bRaiseEventchkIsUniqueInGroup = true;
        /// <summary>
        /// Three steps run in order: refuse when the property already has values, refuse when the
        /// group tree holds goods, otherwise make the value required. In New mode SelectedProperty
        /// is null, so only the goods check can refuse.
        /// </summary>
        private void chkIsUniqueInGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEventchkIsUniqueInGroup || !_bRaiseEvent)
                return;
            // The per-property check runs first. Uniqueness cannot be turned on for a property
            // that already has values and was not unique before.
            if (chkIsUniqueInGroup.Checked && SelectedProperty != null && !SelectedProperty.IsUniqueInGroup && SelectedProperty.HaveValue)
            {
                // The box is reverted with its own guard down, so the revert does not re-run these
                // checks or the goods queries.
                _bRaiseEventchkIsUniqueInGroup = false;
                chkIsUniqueInGroup.Checked = false;
                _bRaiseEventchkIsUniqueInGroup = true;
                MyMessageBox.Show("از این ویژگی استفاده شده و دارای مقدار میباشد و شما مجاز به روشن کردن یکتا بودن ویژگی نمیباشید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }

            // GroupHaseGood is evaluated before Checked, so its goods-count queries run on every
            // change of this box, including unchecking. SetMode lowers the guard flag to skip
            // them.
            if (GroupHaseGood(SelectedGroup) && chkIsUniqueInGroup.Checked)
            {
                _bRaiseEventchkIsUniqueInGroup = false;
                chkIsUniqueInGroup.Checked = false;
                _bRaiseEventchkIsUniqueInGroup = true;
                MyMessageBox.Show("گروه این ویژگی یا یکی از زیر گروه های آن دارای کالا میباشد و شما مجاز به روشن کردن یکتا بودن ویژگی نمیباشید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }

            // A unique value cannot be optional, so turning uniqueness on makes the property
            // required. The flag is lowered so chkIsForce_CheckedChanged does not react.
            if (chkIsUniqueInGroup.Checked)
            {
                _bRaiseEvent = false;
                // This raises chkIsForce_CheckedChanged, which returns at once because
                // _bRaiseEvent is down.
                chkIsForce.Checked = false;
                _bRaiseEvent = true;
            }
        }

        /// <summary>
        /// Walks the group and all its descendants through Childs, making one goods-count query per
        /// group until one has goods. The group must not be null, and Childs must not loop back to
        /// an ancestor.
        /// </summary>
        private bool GroupHaseGood(Group group)
        {
            // Example: a parent with no goods, whose first child has no goods and no children and
            // whose second child has 3 goods, returns true after three queries.
            if (Group.GetGoodsCount(group.GroupID) > 0)
                return true;
            // A null Childs is treated as a leaf.
            if (group.Childs != null)
            {
                foreach (Group item in group.Childs)
                {
                    if (GroupHaseGood(item))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same role as the group-level guard, for chkIsUniqueInDB_CheckedChanged.
        /// </summary>
        private bool _bRaiseEventchkIsUniqueInDB = true;
        private void chkIsForce_CheckedChanged(object sender, EventArgs e)
        {
            // Returns when a uniqueness handler is forcing this box off, so the two handlers do
            // not bounce changes between each other.
            if (!_bRaiseEvent)
                return;
            _bRaiseEvent = false;
            // Making the value optional drops both uniqueness flags, which keeps "optional" and
            // "unique" mutually exclusive. The flag is lowered so those boxes' handlers skip their
            // checks.
            if (chkIsForce.Checked)
                chkIsUniqueInDB.Checked = chkIsUniqueInGroup.Checked = false;
            _bRaiseEvent = true;
        }
        /// <summary>
        /// Mirrors chkIsUniqueInGroup_CheckedChanged step for step, for the database-wide flag. It
        /// has the same has-values refusal, the same recursive goods query on every change, and
        /// forces the value to be required.
        /// </summary>
        private void chkIsUniqueInDB_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEventchkIsUniqueInDB || !_bRaiseEvent)
                return;
            if (chkIsUniqueInDB.Checked && SelectedProperty != null && !SelectedProperty.IsUniqueInDB && SelectedProperty != null && SelectedProperty.HaveValue)
            {
                _bRaiseEventchkIsUniqueInDB = false;
                chkIsUniqueInDB.Checked = false;
                _bRaiseEventchkIsUniqueInDB = true;
                MyMessageBox.Show("از این ویژگی استفاده شده و دارای مقدار میباشد و شما مجاز به روشن کردن یکتا بودن ویژگی نمیباشید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }

            // Checking is refused if any group in the tree, not only this one, holds goods.
            if (GroupHaseGood(SelectedGroup) && chkIsUniqueInDB.Checked)
            {
                _bRaiseEventchkIsUniqueInDB = false;
                chkIsUniqueInDB.Checked = false;
                _bRaiseEventchkIsUniqueInDB = true;
                MyMessageBox.Show("گروه این ویژگی یا یکی از زیر گروه های آن دارای کالا میباشد و شما مجاز به روشن کردن یکتا بودن ویژگی نمیباشید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }

            // Required, because optional and unique are kept mutually exclusive by
            // chkIsForce_CheckedChanged.
            if (chkIsUniqueInDB.Checked)
            {
                _bRaiseEvent = false;
                chkIsForce.Checked = false;
                _bRaiseEvent = true;
            }
        }

        /// <summary>
        /// Raised by user clicks and by DoEdit and SetMode, which assign Checked without lowering
        /// any flag. The radios and the type lock therefore follow every load.
        /// </summary>
        private void chkIsCode_CheckedChanged(object sender, EventArgs e)
        {
            // The one/multi choice only applies to code properties.
            rdoOneValue.Enabled = rdoMultiValue.Enabled = chkIsCode.Checked;
            // Unchecking code always unlocks the type combo, even if the multi-value radio is
            // still selected.
            if (!chkIsCode.Checked)
                cmbPropType.Enabled = true;
            else
            {
                // A multi-valued code is locked to the first type item (value 2).
                if (rdoMultiValue.Checked)
                {
                    cmbPropType.Enabled = false;
                    // Index 0 holds value 2. cmbPropType_SelectedIndexChanged accepts it even for
                    // a property with values and keeps the code box enabled.
                    cmbPropType.SelectedIndex = 0;
                }
                else
                    cmbPropType.Enabled = true;
            }
        }

        /// <summary>
        /// Also runs for programmatic changes. DoEdit choosing multi-value locks the combo at index
        /// 0, and SetMode clearing it unlocks the combo.
        /// </summary>
        private void rdoMultiValue_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMultiValue.Checked)
            {
                cmbPropType.Enabled = false;
                cmbPropType.SelectedIndex = 0;
            }
            else
                cmbPropType.Enabled = true;
        }

        /// <summary>
        /// Returns false at the first failed check, after showing its message. On success it may
        /// also pick the single-value radio as a side effect.
        /// </summary>
        private bool AllowSave()
        {
            // Trim makes a name of only spaces count as empty, although the text later saved is
            // not trimmed.
            if (txtPropName.IsForce && txtPropName.Text.Trim() == string.Empty)
            {
                txtPropName.CheckForcing();
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return false;
            }
            // Null means no combo item is selected. It must be checked before the ToString
            // comparisons here and in Save.
            if (this.cmbPropType.SelectedValue == null)
            {
                MyMessageBox.Show("لطفا نوع ویژگی را مشخص نمایید", MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return false;
            }
            if (cmbPropType.SelectedValue.ToString() == "1" && RefrenceGroup == null)
            {
                MyMessageBox.Show("لطفا لیستی که ویژگی باید به آن وصل شود را مشخص نمایید", MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return false;
            }
            // A code property saved with neither radio set defaults to a single value.
            if (chkIsCode.Checked && !rdoOneValue.Checked && !rdoMultiValue.Checked)
                rdoOneValue.Checked = true;
            return true;
        }

        /// <summary>
        /// With setMode false this only previews the row, so the permission check is skipped. With
        /// setMode true it also enters Edit mode. The auto-code property is never loaded.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            Property SelProperty = SelectedProperty;
            if (SelProperty != null && SelProperty.PropertyID != BaseObjects.GoodAutoCodePropertyID)
            {
                if (SelProperty.AllowEdit || ValvoToUtilityClass.CurrentUserIsAdmin || !setMode)
                {
                    // Re-enabled first, because a previously loaded units-list property may have
                    // left it locked.
                    chkIsForce.Enabled = true;
                    // Loading the stored type must not trigger the "has values" check.
                    _bRaisecmbTypeSelectedIndexChange = false;
                    txtPropName.Text = SelProperty.PropertyName;
                    // Combo item values are ints, so the enum is cast to int for the lookup.
                    cmbPropType.SelectedValue = (int)SelProperty.PropertyType;
                    lblGroupName.Text = "---";
                    if (SelProperty.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                    {
                        if (SelProperty.RefrenceToGroupID != Guid.Empty)
                        {
                            // Loaded from the data layer on each preview of a list property, not
                            // only when editing.
                            RefrenceGroup = Group.Load(SelProperty.RefrenceToGroupID);
                            if (RefrenceGroup != null)
                            {
                                lblGroupName.Text = RefrenceGroup.GroupName;

                                if (RefrenceGroup.GroupID == BaseObjects.UnitsListGroup.GroupID)
                                {
                                    chkIsForce.Checked = true;
                                    chkIsForce.Enabled = false;
                                }
                                else
                                {
                                    chkIsForce.Enabled = true;
                                }
                            }
                        }
                        else
                            RefrenceGroup = null;
                    }
                    else
                        RefrenceGroup = null;
                    // This runs after the list block, so the stored value overrides the Checked =
                    // true set there for the units list. Only the locked state carries over.
                    chkIsForce.Checked = !SelProperty.IsForce;
                    // Stored uniqueness flags load without the has-values and has-goods checks.
                    _bRaiseEvent = false;
                    // Loaded after chkIsForce. When the stored property is optional, chkIsForce's
                    // handler clears both uniqueness boxes, and these lines then restore the
                    // stored flags.
                    chkIsUniqueInGroup.Checked = SelProperty.IsUniqueInGroup;
                    chkIsUniqueInDB.Checked = SelProperty.IsUniqueInDB;
                    _bRaiseEvent = true;
                    nudRow.Value = SelProperty.Row;
                    chkAllowEdit.Checked = SelProperty.AllowEdit;
                    chkAllowShow.Checked = SelProperty.AllowShow;
                    chkAllowDelete.Checked = SelProperty.AllowDelete;
                    chkIsCode.Checked = SelProperty.IsCode;
                    chkIsPrice.Checked = SelProperty.IsPrice;
                    // Choosing multi-value runs rdoMultiValue_CheckedChanged, which disables the
                    // type combo and moves it to index 0 while the type-change check is still off.
                    if (SelProperty.MultiValue)
                        rdoMultiValue.Checked = true;
                    else
                        rdoOneValue.Checked = true;

                    // Repeats the type handler's enable rule, because that handler was suppressed
                    // while the stored type loaded.
                    chkIsPrice.Enabled = chkIsCode.Enabled = false;
                    if (cmbPropType.SelectedValue.ToString() == "2" || cmbPropType.SelectedValue.ToString() == "3")
                        chkIsCode.Enabled = true;
                    if (cmbPropType.SelectedValue.ToString() == "3")
                        chkIsPrice.Enabled = true;
                    // Edit mode is entered only after the fields are loaded, because SetMode(Edit)
                    // does not reset them.
                    if (setMode)
                        SetMode(ToolbarMode.Edit);
                    // Raised only at the end, so every combo change made while loading, including
                    // the multi-value reset, skipped the has-values check.
                    _bRaisecmbTypeSelectedIndexChange = true;
                }
                else
                    MyMessageBox.Show("این ویژگی فقط توسط تیم پشتیبانی شرکت نمونه قابل ویرایش میباشد", "محدودیت دسترسی", MyMessageBoxIcon.Stop);
            }

        }

        /// <summary>
        /// Stores the mode, arranges which panel is usable, and for every mode except Edit resets
        /// the editor to defaults. Callers such as DoEdit rely on Edit leaving the loaded fields
        /// alone.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // Set first, because SelectedProperty reads the mode. From here on in New mode it
            // returns null, which the list picker and the uniqueness handlers depend on.
            toolbar1.Mode = toolbarMode;
            bool EnableNewEdit = false;
            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    // A new property starts with no linked list, so AllowSave requires one to be
                    // picked for type 1.
                    RefrenceGroup = null;
                    EnableNewEdit = true;
                    splitContainer1.Panel2.Enabled = true;
                    txtPropName.Focus();
                    // The grid is disabled while editing, so the current row cannot change before
                    // Save resolves it.
                    grxShowProperties.Enabled = false;
                    grpSelectGroup.Enabled = false;
                    break;
                case ToolbarMode.Edit:
                    grxShowProperties.Enabled = false;
                    splitContainer1.Panel2.Enabled = true;
                    txtPropName.Focus();
                    NewProperty = null;
                    // Disabled so Edit cannot be re-entered until a save, cancel or refresh
                    // returns to an idle mode.
                    toolbar1.EditButtonEnabled = false;
                    // Decided by the stored type of the property, not by the combo's current
                    // value.
                    if (SelectedProperty != null && SelectedProperty.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                        grpSelectGroup.Enabled = true;
                    else
                        grpSelectGroup.Enabled = false;
                    break;
                // All four idle modes share one state: the grid is usable, the editor is read-only
                // and reset, and no new property is pending.
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    EnableNewEdit = true;
                    splitContainer1.Panel2.Enabled = false;
                    grxShowProperties.Enabled = true;
                    NewProperty = null;
                    toolbar1.EditButtonEnabled = true;
                    break;
            }
            // Every mode except Edit clears the editor back to defaults: type index 0, optional,
            // not unique, not code or price, single value.
            if (EnableNewEdit)
            {
                txtPropName.Text = string.Empty;
                _bRaisecmbTypeSelectedIndexChange = false;
                cmbPropType.SelectedIndex = 0;
                _bRaisecmbTypeSelectedIndexChange = true;
                lblGroupName.Text = "---";
                // This raises chkIsForce_CheckedChanged, which clears both uniqueness boxes with
                // _bRaiseEvent down before the explicit clear below.
                chkIsForce.Checked = true;
                // Both uniqueness guards are lowered, so clearing the boxes runs no goods-count
                // queries.
                _bRaiseEventchkIsUniqueInGroup = _bRaiseEventchkIsUniqueInDB = false;
                chkIsUniqueInGroup.Checked =
                chkIsUniqueInDB.Checked = false;
                _bRaiseEventchkIsUniqueInGroup = _bRaiseEventchkIsUniqueInDB = true;
                chkAllowEdit.Checked = true;
                chkAllowShow.Checked = true;
                chkAllowDelete.Checked = true;

                chkIsPrice.Checked = false;
                chkIsCode.Checked = false;
                // The radios are set explicitly because the code box being cleared only disables
                // them. Clearing multi-value runs its handler, which re-enables the type combo.
                rdoOneValue.Checked = true;
                rdoMultiValue.Checked = false;
            }
        }

        /// <summary>
        /// Builds the layout and wires every handler. It also fixes the type combo items: indexes 0
        /// to 5 hold values 2, 3, 4, 5, 6 and 1, which the handlers compare as strings and Save
        /// casts to PropertyTypeEnum. nudRow, label3, chkAllowEdit and chkAllowDelete are hidden,
        /// and the edit button stays enabled while save and cancel start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem4 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem5 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem6 = new Janus.Windows.EditControls.UIComboBoxItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagePropertiesForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grxShowProperties = new Janus.Windows.GridEX.GridEX();
            this.lblNotPermissionForProps = new System.Windows.Forms.Label();
            this.rdoMultiValue = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoOneValue = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.chkIsPrice = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkIsCode = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkIsUniqueInDB = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkIsUniqueInGroup = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkAllowDelete = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.grpSelectGroup = new Janus.Windows.EditControls.UIGroupBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnShowGroups = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.cmbPropType = new Janus.Windows.EditControls.UIComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAllowShow = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkAllowEdit = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.nudRow = new System.Windows.Forms.NumericUpDown();
            this.chkIsForce = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.txtPropName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grxShowProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelectGroup)).BeginInit();
            this.grpSelectGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRow)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Silver;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 37);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grxShowProperties);
            this.splitContainer1.Panel1.Controls.Add(this.lblNotPermissionForProps);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer1.Panel2.Controls.Add(this.rdoMultiValue);
            this.splitContainer1.Panel2.Controls.Add(this.rdoOneValue);
            this.splitContainer1.Panel2.Controls.Add(this.chkIsPrice);
            this.splitContainer1.Panel2.Controls.Add(this.chkIsCode);
            this.splitContainer1.Panel2.Controls.Add(this.chkIsUniqueInDB);
            this.splitContainer1.Panel2.Controls.Add(this.chkIsUniqueInGroup);
            this.splitContainer1.Panel2.Controls.Add(this.chkAllowDelete);
            this.splitContainer1.Panel2.Controls.Add(this.grpSelectGroup);
            this.splitContainer1.Panel2.Controls.Add(this.cmbPropType);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.chkAllowShow);
            this.splitContainer1.Panel2.Controls.Add(this.chkAllowEdit);
            this.splitContainer1.Panel2.Controls.Add(this.nudRow);
            this.splitContainer1.Panel2.Controls.Add(this.chkIsForce);
            this.splitContainer1.Panel2.Controls.Add(this.txtPropName);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(674, 400);
            this.splitContainer1.SplitterDistance = 223;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 0;
            // 
            // grxShowProperties
            // 
            this.grxShowProperties.ColumnAutoResize = true;
            this.grxShowProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxShowProperties.FocusCellFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(196)))), ((int)(((byte)(232)))));
            this.grxShowProperties.GroupByBoxVisible = false;
            this.grxShowProperties.Location = new System.Drawing.Point(0, 0);
            this.grxShowProperties.Name = "grxShowProperties";
            this.grxShowProperties.Size = new System.Drawing.Size(223, 400);
            this.grxShowProperties.TabIndex = 0;
            this.grxShowProperties.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grxShowProperties.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.grxShowProperties_RowDoubleClick);
            this.grxShowProperties.SelectionChanged += new System.EventHandler(this.grxShowProperties_SelectionChanged);
            this.grxShowProperties.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grxShowProperties_MouseClick);
            // 
            // lblNotPermissionForProps
            // 
            this.lblNotPermissionForProps.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForProps.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForProps.Name = "lblNotPermissionForProps";
            this.lblNotPermissionForProps.Size = new System.Drawing.Size(223, 400);
            this.lblNotPermissionForProps.TabIndex = 12;
            this.lblNotPermissionForProps.Text = "شما اجازه دیدن ویژگی ها را ندارید";
            this.lblNotPermissionForProps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForProps.Visible = false;
            // 
            // rdoMultiValue
            // 
            this.rdoMultiValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoMultiValue.AutoSize = true;
            this.rdoMultiValue.Enabled = false;
            this.rdoMultiValue.Location = new System.Drawing.Point(123, 260);
            this.rdoMultiValue.Name = "rdoMultiValue";
            this.rdoMultiValue.Size = new System.Drawing.Size(100, 17);
            this.rdoMultiValue.TabIndex = 13;
            this.rdoMultiValue.TabStop = true;
            this.rdoMultiValue.Text = "لیستی از مقادیر";
            this.rdoMultiValue.UseVisualStyleBackColor = true;
            this.rdoMultiValue.CheckedChanged += new System.EventHandler(this.rdoMultiValue_CheckedChanged);
            // 
            // rdoOneValue
            // 
            this.rdoOneValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoOneValue.AutoSize = true;
            this.rdoOneValue.Checked = true;
            this.rdoOneValue.Enabled = false;
            this.rdoOneValue.Location = new System.Drawing.Point(232, 260);
            this.rdoOneValue.Name = "rdoOneValue";
            this.rdoOneValue.Size = new System.Drawing.Size(67, 17);
            this.rdoOneValue.TabIndex = 12;
            this.rdoOneValue.TabStop = true;
            this.rdoOneValue.Text = "یک مقدار";
            this.rdoOneValue.UseVisualStyleBackColor = true;
            // 
            // chkIsPrice
            // 
            this.chkIsPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsPrice.AutoSize = true;
            this.chkIsPrice.Location = new System.Drawing.Point(247, 289);
            this.chkIsPrice.Name = "chkIsPrice";
            this.chkIsPrice.Property = null;
            this.chkIsPrice.Size = new System.Drawing.Size(139, 17);
            this.chkIsPrice.TabIndex = 8;
            this.chkIsPrice.Text = "ویژگی از نوع قیمت است";
            this.chkIsPrice.UseVisualStyleBackColor = true;
            // 
            // chkIsCode
            // 
            this.chkIsCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsCode.AutoSize = true;
            this.chkIsCode.Location = new System.Drawing.Point(244, 237);
            this.chkIsCode.Name = "chkIsCode";
            this.chkIsCode.Property = null;
            this.chkIsCode.Size = new System.Drawing.Size(142, 17);
            this.chkIsCode.TabIndex = 7;
            this.chkIsCode.Text = "ویژگی از نوع کد کالا است";
            this.chkIsCode.UseVisualStyleBackColor = true;
            this.chkIsCode.CheckedChanged += new System.EventHandler(this.chkIsCode_CheckedChanged);
            // 
            // chkIsUniqueInDB
            // 
            this.chkIsUniqueInDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsUniqueInDB.AutoSize = true;
            this.chkIsUniqueInDB.Location = new System.Drawing.Point(235, 210);
            this.chkIsUniqueInDB.Name = "chkIsUniqueInDB";
            this.chkIsUniqueInDB.Property = null;
            this.chkIsUniqueInDB.Size = new System.Drawing.Size(151, 17);
            this.chkIsUniqueInDB.TabIndex = 5;
            this.chkIsUniqueInDB.Text = "مقدار تکراری نباشد (در کل)";
            this.chkIsUniqueInDB.UseVisualStyleBackColor = true;
            this.chkIsUniqueInDB.CheckedChanged += new System.EventHandler(this.chkIsUniqueInDB_CheckedChanged);
            // 
            // chkIsUniqueInGroup
            // 
            this.chkIsUniqueInGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsUniqueInGroup.AutoSize = true;
            this.chkIsUniqueInGroup.Location = new System.Drawing.Point(228, 183);
            this.chkIsUniqueInGroup.Name = "chkIsUniqueInGroup";
            this.chkIsUniqueInGroup.Property = null;
            this.chkIsUniqueInGroup.Size = new System.Drawing.Size(158, 17);
            this.chkIsUniqueInGroup.TabIndex = 4;
            this.chkIsUniqueInGroup.Text = "مقدار تکراری نباشد (در گروه)";
            this.chkIsUniqueInGroup.UseVisualStyleBackColor = true;
            this.chkIsUniqueInGroup.CheckedChanged += new System.EventHandler(this.chkIsUniqueInGroup_CheckedChanged);
            // 
            // chkAllowDelete
            // 
            this.chkAllowDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAllowDelete.AutoSize = true;
            this.chkAllowDelete.Checked = true;
            this.chkAllowDelete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllowDelete.Location = new System.Drawing.Point(309, 338);
            this.chkAllowDelete.Name = "chkAllowDelete";
            this.chkAllowDelete.Property = null;
            this.chkAllowDelete.Size = new System.Drawing.Size(77, 17);
            this.chkAllowDelete.TabIndex = 9;
            this.chkAllowDelete.Text = "امکان حذف";
            this.chkAllowDelete.UseVisualStyleBackColor = true;
            this.chkAllowDelete.Visible = false;
            // 
            // grpSelectGroup
            // 
            this.grpSelectGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSelectGroup.Controls.Add(this.lblGroupName);
            this.grpSelectGroup.Controls.Add(this.label4);
            this.grpSelectGroup.Controls.Add(this.btnShowGroups);
            this.grpSelectGroup.Location = new System.Drawing.Point(24, 89);
            this.grpSelectGroup.Name = "grpSelectGroup";
            this.grpSelectGroup.Size = new System.Drawing.Size(362, 60);
            this.grpSelectGroup.TabIndex = 2;
            this.grpSelectGroup.Text = "انتخاب لیست";
            this.grpSelectGroup.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // lblGroupName
            // 
            this.lblGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGroupName.Location = new System.Drawing.Point(6, 29);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(165, 16);
            this.lblGroupName.TabIndex = 12;
            this.lblGroupName.Text = "---";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(177, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "لیست انتخاب شده:";
            // 
            // btnShowGroups
            // 
            this.btnShowGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowGroups.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShowGroups.ImageSize = new System.Drawing.Size(24, 24);
            this.btnShowGroups.Location = new System.Drawing.Point(280, 26);
            this.btnShowGroups.Name = "btnShowGroups";
            this.btnShowGroups.Size = new System.Drawing.Size(75, 21);
            this.btnShowGroups.TabIndex = 0;
            this.btnShowGroups.Text = "انتخاب لیست";
            this.btnShowGroups.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnShowGroups.Click += new System.EventHandler(this.btnShowGroups_Click);
            // 
            // cmbPropType
            // 
            this.cmbPropType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPropType.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.IsSeparator = false;
            uiComboBoxItem1.Text = "متن";
            uiComboBoxItem1.Value = 2;
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.IsSeparator = false;
            uiComboBoxItem2.Text = "اعداد صحیح";
            uiComboBoxItem2.Value = 3;
            uiComboBoxItem3.FormatStyle.Alpha = 0;
            uiComboBoxItem3.IsSeparator = false;
            uiComboBoxItem3.Text = "اعداد اعشاری";
            uiComboBoxItem3.Value = 4;
            uiComboBoxItem4.FormatStyle.Alpha = 0;
            uiComboBoxItem4.IsSeparator = false;
            uiComboBoxItem4.Text = "بولین";
            uiComboBoxItem4.Value = 5;
            uiComboBoxItem5.FormatStyle.Alpha = 0;
            uiComboBoxItem5.IsSeparator = false;
            uiComboBoxItem5.Text = "تاریخ";
            uiComboBoxItem5.Value = 6;
            uiComboBoxItem6.FormatStyle.Alpha = 0;
            uiComboBoxItem6.IsSeparator = false;
            uiComboBoxItem6.Text = "لیست";
            uiComboBoxItem6.Value = 1;
            this.cmbPropType.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3,
            uiComboBoxItem4,
            uiComboBoxItem5,
            uiComboBoxItem6});
            this.cmbPropType.Location = new System.Drawing.Point(235, 62);
            this.cmbPropType.Name = "cmbPropType";
            this.cmbPropType.Size = new System.Drawing.Size(151, 21);
            this.cmbPropType.TabIndex = 1;
            this.cmbPropType.Text = "uiComboBox1";
            this.cmbPropType.SelectedIndexChanged += new System.EventHandler(this.cmbPropType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(119, 158);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "ردیف:";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(392, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "نوع:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(392, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "نام :";
            // 
            // chkAllowShow
            // 
            this.chkAllowShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAllowShow.AutoSize = true;
            this.chkAllowShow.Checked = true;
            this.chkAllowShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllowShow.Location = new System.Drawing.Point(285, 315);
            this.chkAllowShow.Name = "chkAllowShow";
            this.chkAllowShow.Property = null;
            this.chkAllowShow.Size = new System.Drawing.Size(101, 17);
            this.chkAllowShow.TabIndex = 11;
            this.chkAllowShow.Text = "نمایش داده شود";
            this.chkAllowShow.UseVisualStyleBackColor = true;
            // 
            // chkAllowEdit
            // 
            this.chkAllowEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAllowEdit.AutoSize = true;
            this.chkAllowEdit.Checked = true;
            this.chkAllowEdit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllowEdit.Location = new System.Drawing.Point(299, 365);
            this.chkAllowEdit.Name = "chkAllowEdit";
            this.chkAllowEdit.Property = null;
            this.chkAllowEdit.Size = new System.Drawing.Size(87, 17);
            this.chkAllowEdit.TabIndex = 10;
            this.chkAllowEdit.Text = "امکان ویرایش";
            this.chkAllowEdit.UseVisualStyleBackColor = true;
            this.chkAllowEdit.Visible = false;
            // 
            // nudRow
            // 
            this.nudRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudRow.Location = new System.Drawing.Point(43, 156);
            this.nudRow.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudRow.Name = "nudRow";
            this.nudRow.Size = new System.Drawing.Size(70, 21);
            this.nudRow.TabIndex = 6;
            this.nudRow.Visible = false;
            // 
            // chkIsForce
            // 
            this.chkIsForce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIsForce.AutoSize = true;
            this.chkIsForce.Location = new System.Drawing.Point(297, 156);
            this.chkIsForce.Name = "chkIsForce";
            this.chkIsForce.Property = null;
            this.chkIsForce.Size = new System.Drawing.Size(89, 17);
            this.chkIsForce.TabIndex = 3;
            this.chkIsForce.Text = "مقدار اختیاری";
            this.chkIsForce.UseVisualStyleBackColor = true;
            this.chkIsForce.CheckedChanged += new System.EventHandler(this.chkIsForce_CheckedChanged);
            // 
            // txtPropName
            // 
            this.txtPropName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPropName.ChangeFocusOnEnter = true;
            this.txtPropName.IsEnglishBox = false;
            this.txtPropName.IsForce = true;
            this.txtPropName.Location = new System.Drawing.Point(235, 35);
            this.txtPropName.Name = "txtPropName";
            this.txtPropName.Property = null;
            this.txtPropName.Size = new System.Drawing.Size(151, 21);
            this.txtPropName.TabIndex = 0;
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
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = false;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(674, 37);
            this.toolbar1.TabIndex = 0;
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            // 
            // ManagePropertiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 437);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "ManagePropertiesForm";
            this.Text = "ویرایش ویژگی های گروه";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManagePropertiesForm_FormClosing);
            this.Load += new System.EventHandler(this.ManagePropertiesForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grxShowProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelectGroup)).EndInit();
            this.grpSelectGroup.ResumeLayout(false);
            this.grpSelectGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRow)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Disposes the component container when disposing and it exists, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
