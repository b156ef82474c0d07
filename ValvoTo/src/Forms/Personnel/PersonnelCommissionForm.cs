/*
 * Assigns a commission percent per goods group to one staff member or to every staff member at
 * once. A person is chosen in the picker or by typing a code. cmbPersonnels_SelectedIndexChanged
 * then loads that person's saved groups as rows in pnlControls and ticks the matching tree nodes.
 * Edit unlocks the tree and the rows, and ticking or unticking nodes adds or removes rows through
 * ucGoodGroups_GoodGroupAfterCheck. Save writes each row with a positive percent. The shared
 * _bRaiseEvent flag lets code change controls without its own handlers reacting.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Personnel;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.PersonnelAndDiscount;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Personnel
{
    /// <summary>
    /// The form has two sides that are kept in step: the goods-group tree in ucGoodGroups and the
    /// per-group rows in pnlControls. A ticked node means a row, and a row is removed by unticking
    /// its node.
    /// </summary>
    public class PersonnelCommissionForm : ValvoTo.Forms.Global.ForInheritForm
    {
        /// <summary>
        /// Holds the single open form. Constructor sets it and OnClosed clears it.
        /// </summary>
        private static PersonnelCommissionForm _addPersonnelToGroupFormInstance;
        /// <summary>
        /// While false, the picker, spinner and tree-check handlers return at once. Code sets it to
        /// false around its own changes to those controls.
        /// </summary>
        private bool _bRaiseEvent = true;

        public PersonnelCommissionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only one instance of the form is kept. A second call brings the open form to the front
        /// and returns it. OnClosed clears the field, so the next call builds a fresh form.
        /// </summary>
        public static PersonnelCommissionForm Constructor()
        {
            if (_addPersonnelToGroupFormInstance == null)
            {
                _addPersonnelToGroupFormInstance = new PersonnelCommissionForm();
            }
            else
            {
                _addPersonnelToGroupFormInstance.Activate();
            }

            return _addPersonnelToGroupFormInstance;
        }

        /// <summary>
        /// Ticking a tree node adds a row for its group, so the tree needs checkboxes. Editing
        /// stays off until Edit is pressed.
        /// </summary>
        private void AddPersonnelToGroupForm_Load(object sender, EventArgs e)
        {
            // toolbar1_RefreshButtonClick is bound to the toolbar's refresh event. With the picker
            // still enabled, it fills the staff picker and the group tree.
            toolbar1.RaiseRefreshEvent();

            ucGoodGroups.MainTreeView.CheckBoxes = true;
            // Disabling the split container keeps the tree and the rows read-only until Edit
            // enables it.
            splitContainer1.Enabled = false;

            // AfterSelect is wired here instead of in InitializeComponent, so selecting nodes has
            // no effect before Load.
            ucGoodGroups.MainTreeView.AfterSelect += new TreeViewEventHandler(MainTreeView_AfterSelect);
        }


        /// <summary>
        /// Selecting a node, as opposed to ticking it, only moves the highlight between existing
        /// rows.
        /// </summary>
        private void MainTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Each node's Tag holds a GroupCollection, and only its first group is used. The
            // matching row is highlighted and all the others are cleared.
            GroupCollection groups = e.Node.Tag as GroupCollection;
            Group group = null;

            if (groups != null && groups.Count > 0)
            {
                group = groups[0];
            }

            if (group == null)
            {
                return;
            }

            foreach (Control c in pnlControls.Controls)
            {
                if (c is PersonnelAndDiscountListUserControl)
                {
                    PersonnelAndDiscountListUserControl personnelCommission = c as PersonnelAndDiscountListUserControl;
                    // When no row has this group, every row ends up unselected.
                    if (personnelCommission.GroupID == group.GroupID)
                    {
                        personnelCommission.SelectControl();
                    }
                    else
                    {
                        personnelCommission.UnSelectControl();
                    }
                }
            }
        }


        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // While editing, the picker is disabled, so Refresh only resets the toolbar and keeps
            // the unsaved rows.
            if (!cmbPersonnels.Enabled)
            {
                toolbar1.Mode = ToolbarMode.None;
                return;
            }
            RefreshPersonnel();
            // Reloads the tree from BaseObjects.GoodsGroup, which also drops any ticks made
            // before.
            ucGoodGroups.Refresh(BaseObjects.GoodsGroup);
            toolbar1.Mode = ToolbarMode.None;
        }

        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            // The same permission check runs again in Save, so neither step can go ahead without
            // update rights.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelGoodGroups, UserAllowsEnum.AllowUpdate, "گروه های مربوط به پرسنل"))
            {
                return;
            }

            // Editing needs a chosen entry, either one person or the "all" row.
            if (!(cmbPersonnels.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا پرسنل را انتخاب نمایید", "ذخیره", MyMessageBoxIcon.Information);
                return;
            }

            splitContainer1.Enabled = true;

            // The person is locked while editing, so the rows always belong to the selection that
            // Save reads.
            cmbPersonnels.Enabled = nebPersonnelCode.Enabled = false;
            // Edit mode on the toolbar is also set by any tick change in the tree.
            toolbar1.Mode = ToolbarMode.Edit;
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            // Cancel only locks the panels again and frees the picker. Rows changed while editing
            // stay on screen until a person is chosen again.
            splitContainer1.Enabled = false;

            cmbPersonnels.Enabled = nebPersonnelCode.Enabled = true;
            toolbar1.Mode = ToolbarMode.Cancel;
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelGoodGroups, UserAllowsEnum.AllowUpdate, "گروه های مربوط به پرسنل"))
                {
                    return;
                }

                if (cmbPersonnels.SelectedValue == null || !(cmbPersonnels.SelectedValue is Guid))
                {
                    MyMessageBox.Show("لطفا پرسنل را مشخص کنید", "پرسنل نامشخص", MyMessageBoxIcon.Warning);
                    return;
                }

                // Any answer other than No goes on with the save.
                if (MyMessageBox.Show("آیا از ذخیره تغییرات اطمینان دارید؟", "ذخیره", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // A save for all staff fills this list from a fresh personnel table, which does
                // not hold the "all" row added to the picker.
                System.Collections.ArrayList personnelIDs = new System.Collections.ArrayList();

                // For example, one chosen person gives a list with one id. The "all" row with
                // three staff in the table gives three ids, and the loop below then runs three
                // times.
                if ((Guid)cmbPersonnels.SelectedValue != PersonelGoodGroupsClass.AllPersonnelID)
                {
                    personnelIDs.Add((Guid)cmbPersonnels.SelectedValue);
                }
                else
                {
                    DataTable dtPersonnels = PersonnelClass.GetAllPersonnel(true, true);
                    for (int i = 0; i < dtPersonnels.Rows.Count; i++)
                    {
                        // The id column of each personnel row is unboxed straight to Guid.
                        personnelIDs.Add((Guid)dtPersonnels.Rows[i][PersonnelClass.Fields.PersonnelID.ToString()]);
                    }
                }

                // The rows are walked once per person. For example, 3 staff and 4 rows with a
                // positive percent make 12 InsertGroups calls.
                for (int i = 0; i < personnelIDs.Count; i++)
                {
                    // Old groups are deleted first only for one person. For all staff, only the
                    // inserts run.
                    if ((Guid)cmbPersonnels.SelectedValue != PersonelGoodGroupsClass.AllPersonnelID)
                    {
                        PersonelGoodGroupsClass.DeleteGroups((Guid)personnelIDs[i]);
                    }

                    foreach (Control c in pnlControls.Controls)
                    {
                        if (c is PersonnelAndDiscountListUserControl)
                        {
                            PersonnelAndDiscountListUserControl personnelCommission = c as PersonnelAndDiscountListUserControl;
                            // Only rows with a percent above 0 are written, so a row left at 0 is
                            // dropped on save.
                            if (personnelCommission.Percent > 0)
                            {
                                // The insert reports failure through MethodReturn.WorkProperly and
                                // does not throw.
                                MethodReturn mr = PersonelGoodGroupsClass.InsertGroups((Guid)personnelIDs[i], personnelCommission.GroupID, personnelCommission.Percent);
                                if (!mr.WorkProperly)
                                {
                                    MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Warning);
                                    // Staff handled earlier in the loop are already written at
                                    // this point. The form stays in edit mode.
                                    return;
                                }
                            }
                        }
                    }
                }


                // A successful save ends editing in the same way as Cancel, but with the Saved
                // toolbar mode.
                toolbar1.Mode = ToolbarMode.Saved;
                splitContainer1.Enabled = false;
                cmbPersonnels.Enabled = nebPersonnelCode.Enabled = true;
            }
            catch (Exception ex)
            {
                // After an exception the form also stays in edit mode.
                LogExceptions.LogThis("PersonnelCommissionForm", "Save", ex, true);
            }

        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Each click opens a new modeless help window.
            ValvoTo.Forms.Help.PersonnelComitionHelpForm HelpForm = new ValvoTo.Forms.Help.PersonnelComitionHelpForm();
            HelpForm.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close goes through AddPersonnelToGroupForm_FormClosing, where the toolbar decides
            // whether the form really closes.
            Close();
        }

        private void nebPersonnelCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts the lookup by code.
            if (e.KeyData == Keys.Return)
            {
                // moshakhas kardan shakhs dar combo
                Guid tempid = PersonnelClass.GetPersonnelID((long)nebPersonnelCode.Value);
                // An unknown code returns Guid.Empty, which leaves the selection as it was. A
                // found id sets the picker, and its SelectedIndexChanged loads that person's
                // groups.
                if (tempid != Guid.Empty)
                {
                    cmbPersonnels.SelectedValue = tempid;
                }
            }
        }

        /// <summary>
        /// For example, with 7 rows, changing the spinner to 10 first asks for confirmation, and
        /// Yes sets every row to 10. With 5 rows or fewer, the rows change without asking.
        /// pnlControls holds only rows, so Controls.Count is the row count.
        /// </summary>
        private void nudChangeAll_ValueChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
            {
                return;
            }
            // Only more than five rows need a confirmation. When it is refused, the spinner is put
            // back with events off, so this handler does not run again.
            if (pnlControls.Controls.Count > 5)
            {
                if (MyMessageBox.Show("آیا از تغییر درصد همه گروه ها اطمینان دارید؟", "تغییر گروهی درصد", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    _bRaiseEvent = false;
                    nudChangeAll.Value = Convert.ToDecimal(nudChangeAll.Text);
                    _bRaiseEvent = true;
                    return;
                }
            }
            // Every row gets the same value, whatever it held before.
            foreach (Control c in pnlControls.Controls)
            {
                if (c is PersonnelAndDiscountListUserControl)
                {
                    (c as PersonnelAndDiscountListUserControl).Percent = nudChangeAll.Value;
                }
            }
        }

        private void cmbPersonnels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against re-entry while RefreshPersonnel or this handler itself changes the
            // picker.
            if (!_bRaiseEvent)
            {
                return;
            }
            try
            {
                // While the rows are rebuilt, ticking tree nodes below must not reach
                // GoodGroupAfterCheck, which would add a second row per group. The finally block
                // turns events back on and shows the panel again, even on the early return.
                _bRaiseEvent = false;
                if (!(cmbPersonnels.SelectedValue is Guid))
                {
                    return;
                }

                // The "all" row's AllPersonnelID is looked up here like any other person id.
                DataTable dt = PersonelGoodGroupsClass.GetPersonnelGroup((Guid)cmbPersonnels.SelectedValue);

                // Rows are cleared before the tree. Because events are off, the unticking done by
                // ClearChecked does not reach GoodGroupAfterCheck.
                ClearpnlControls();
                ucGoodGroups.ClearChecked();
                // A loaded group is ticked alone, so its child groups are not ticked and get no
                // rows of their own.
                ucGoodGroups.SelectChildsAfterChecked = false;
                // The panel is hidden while rows are built. The finally block shows it again.
                pnlControls.Visible = false;
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    // The id is read through its text, so new Guid throws on a value that is not a
                    // Guid. The catch below then logs it, and the rows built so far stay.
                    Guid groupID = new Guid(dt.Rows[i][PersonelGoodGroupsClass.Fields.GroupID.ToString()].ToString());
                    string groupName = Group.GetGroupName(groupID);
                    decimal value;
                    // A percent that does not parse stays 0.
                    decimal.TryParse(dt.Rows[i][PersonelGoodGroupsClass.Fields.Percent.ToString()].ToString(), out value);
                    PersonnelAndDiscountListUserControl p = new PersonnelAndDiscountListUserControl(groupID, groupName + ":", value);
                    // Loaded rows subscribe only to DeletePersonnelGroup. NUDChangedValue is wired
                    // only for rows added by ticking, so changing a loaded row's percent does not
                    // reach p_NUDChangedValue.
                    p.DeletePersonnelGroup += new DeletePersonnelGroupEventHandler(p_DeletePersonnelGroup);

                    pnlControls.Controls.Add(p);
                    p.Dock = DockStyle.Top;
                    // Docking processes controls from the back of the z-order, so a row brought to
                    // the front docks last and sits below the earlier ones. Rows A, B and C added
                    // in that order show top to bottom as A, B, C.
                    p.BringToFront();
                    // The search finds tree nodes whose key is the group id. A group that is
                    // missing from the tree still gets a row.
                    TreeNode[] tna = ucGoodGroups.MainTreeView.Nodes.Find(p.GroupID.ToString(), true);
                    if (tna.Length > 0)
                    {
                        tna[0].Checked = true;
                    }
                }
                // Restored so that ticks made by the user spread to child nodes again.
                ucGoodGroups.SelectChildsAfterChecked = true;

                // Fills the code box from the chosen picker row, but only when that row's table
                // has a PersonnelCode column.
                if (cmbPersonnels.SelectedItem != null)
                {
                    DataRowView drv = cmbPersonnels.SelectedItem as DataRowView;
                    if (drv != null)
                    {
                        if (drv.Row.Table.Columns[PersonnelClass.Fields.PersonnelCode.ToString()] != null)
                        {
                            object o = drv.Row[PersonnelClass.Fields.PersonnelCode.ToString()];
                            if (o != null)
                            {
                                nebPersonnelCode.Text = o.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis("PersonnelCommissionForm", "cmbPersonnels_SelectedIndexChanged", exp, true);
            }
            finally
            {
                pnlControls.Visible = true;
                _bRaiseEvent = true;
            }
        }

        /// <summary>
        /// Bound to the picker's EnabledChanged, so Edit, Cancel and Save switch Refresh off and on
        /// through this handler.
        /// </summary>
        private void cmbPersonnels_EnabledChanged(object sender, EventArgs e)
        {
            // Refresh is available only while the person can still be changed.
            toolbar1.RefreshButtonEnabled = cmbPersonnels.Enabled;
        }


        /// <summary>
        /// Bound to the tree's GoodGroupAfterCheck event. It receives the node whose tick changed.
        /// </summary>
        private void ucGoodGroups_GoodGroupAfterCheck(TreeNode t)
        {
            if (!_bRaiseEvent || t == null)
            {
                return;
            }
            // Any tick change puts the toolbar into Edit mode.
            toolbar1.Mode = ToolbarMode.Edit;
            pnlControls.Visible = false;
            PersonnelAndDiscountListUserControl p = null;
            if (t.Tag != null && t.Tag is GroupCollection)
            {
                GroupCollection groups = t.Tag as GroupCollection;
                Group group = null;
                if (groups.Count > 0)
                {
                    group = groups[0];
                }
                if (group == null)
                {
                    return;
                }
                // A ticked node adds a row for its first group, and an unticked node removes that
                // group's row.
                if (t.Checked)
                {
                    // A group that already has a row gets no second one, even when its node is
                    // ticked again.
                    bool bInsert = true;
                    foreach (Control c in pnlControls.Controls)
                    {
                        if (c is PersonnelAndDiscountListUserControl)
                        {
                            PersonnelAndDiscountListUserControl personnelCommission = c as PersonnelAndDiscountListUserControl;
                            if (personnelCommission.GroupID == group.GroupID)
                            {
                                bInsert = false;
                            }
                        }
                    }
                    if (bInsert)
                    {
                        // A new row starts at the shared percent in nudChangeAll.
                        p = new PersonnelAndDiscountListUserControl(group.GroupID, group.GroupName + ":", nudChangeAll.Value);
                        p.DeletePersonnelGroup += new DeletePersonnelGroupEventHandler(p_DeletePersonnelGroup);
                        // Only rows created here forward a percent change to p_NUDChangedValue.
                        p.NUDChangedValue += new PersonnelGroupNUDChangedValueEventHandler(p_NUDChangedValue);
                        pnlControls.Controls.Add(p);
                        p.Dock = DockStyle.Top;
                        p.BringToFront();
                    }
                }
                else
                {
                    // If several rows share the group id, the last one found is the one removed.
                    Control cPersonnelCommission = null;
                    foreach (Control c in pnlControls.Controls)
                    {
                        if (c is PersonnelAndDiscountListUserControl)
                        {
                            PersonnelAndDiscountListUserControl personnelCommission = c as PersonnelAndDiscountListUserControl;
                            if (personnelCommission.GroupID == group.GroupID)
                            {
                                cPersonnelCommission = c;
                            }
                        }
                    }
                    try
                    {
                        if (cPersonnelCommission != null)
                        {
                            // Disposing the row also takes it off the panel.
                            cPersonnelCommission.Dispose();
                        }
                    }
                    catch
                    {
                    }

                }
            }
            // Shows the panel again after rows were added or removed.
            pnlControls.Visible = true;
            if (p != null)
            {
                // Only the row just added stays highlighted.
                foreach (Control c in pnlControls.Controls)
                {
                    if (c is PersonnelAndDiscountListUserControl)
                    {
                        (c as PersonnelAndDiscountListUserControl).UnSelectControl();
                    }
                }
                p.SelectControl();
            }
        }


        /// <summary>
        /// For example, group G has children C1 and C2, and rows exist for G and C1. Changing G's
        /// row to 5 sets C1's row to 5 through SetValue, and C2 is skipped.
        /// </summary>
        private void p_NUDChangedValue(object sender, Guid groupID, decimal value)
        {
            // The value is copied to the rows of the groups from GetChilds(). Child groups without
            // a row are skipped.
            Group group = Group.Load(groupID);
            // Group.Load is given only the id, so the children come from the loaded group and not
            // from the tree.
            if (group != null)
            {
                GroupCollection childs = group.GetChilds();
                if (childs != null && childs.Count > 0)
                {
                    for (int i = 0; i < childs.Count; i++)
                    {
                        foreach (Control c in pnlControls.Controls)
                        {
                            if (c is PersonnelAndDiscountListUserControl)
                            {
                                PersonnelAndDiscountListUserControl personnelCommission = c as PersonnelAndDiscountListUserControl;
                                if (personnelCommission.GroupID == childs[i].GroupID)
                                {
                                    personnelCommission.SetValue(value);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Bound to each row's DeletePersonnelGroup. When no node has the id as its key, nothing
        /// changes and the row stays.
        /// </summary>
        private void p_DeletePersonnelGroup(object sender, Guid groupID)
        {
            // The row is removed by unticking its tree node. GoodGroupAfterCheck then disposes it,
            // so the tree and the list stay in step.
            TreeNode[] tna = ucGoodGroups.MainTreeView.Nodes.Find(groupID.ToString(), true);
            if (tna.Length > 0)
            {
                tna[0].Checked = false;
            }
        }

        private void AddPersonnelToGroupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toolbar decides whether the form may close, for example when there are unsaved
            // edits. Closing is cancelled while AllowExit stays false.
            if (!toolbar1.AllowExit)
            {
                // Passing the close reason lets the toolbar act on it and set AllowExit before the
                // check below.
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            // The form stays open unless AllowExit is true after the exit event.
            e.Cancel = !toolbar1.AllowExit;
        }

        /// <summary>
        /// Fills the picker with all staff and the extra "all" row, and leaves nothing selected.
        /// </summary>
        private void RefreshPersonnel()
        {
            _bRaiseEvent = false;
            // Rows get in the way while the picker is loaded: _bRaiseEvent is off, so setting
            // DataSource and SelectedIndex = -1 loads no groups.
            DataTable dt = PersonnelClass.GetAllPersonnel(true, true);
            // An empty or null table leaves the picker bound to whatever it held before.
            if (dt != null && dt.Rows.Count > 0)
            {
                // An extra first row stands for all staff, keyed by AllPersonnelID. It is added
                // only when at least one person exists.
                DataRow dr = dt.NewRow();
                dr[PersonnelClass.Fields.FullName.ToString()] = "همه";
                dr[PersonnelClass.Fields.PersonnelID.ToString()] = PersonelGoodGroupsClass.AllPersonnelID;
                dt.Rows.InsertAt(dr, 0);
                cmbPersonnels.DataSource = dt;
                cmbPersonnels.DisplayMember = PersonnelClass.Fields.FullName.ToString();
                cmbPersonnels.ValueMember = PersonnelClass.Fields.PersonnelID.ToString();
                // With no selection, Edit and Save refuse to go on until a person is picked.
                cmbPersonnels.SelectedIndex = -1;
            }

            _bRaiseEvent = true;
        }

        /// <summary>
        /// For example, with 3 rows it disposes index 2, then 1, then 0.
        /// </summary>
        private void ClearpnlControls()
        {
            pnlControls.Visible = false;
            // This walks backwards because disposing a child also removes it from Controls, which
            // shifts the later indices down.
            for (int i = pnlControls.Controls.Count; i > 0; i--)
            {
                pnlControls.Controls[i - 1].Dispose();
            }
            pnlControls.Visible = true;
        }


        /// <summary>
        /// Clearing the static field makes the next Constructor call build a new form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_addPersonnelToGroupFormInstance != null)
            {
                _addPersonnelToGroupFormInstance.Dispose(true);
            }
            _addPersonnelToGroupFormInstance = null;

            base.OnClosed(e);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form.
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
        /// Builds the layout and wires the picker, code box, toolbar, tree, spinner, FormClosing
        /// and Load handlers. KeyPreview is on, so the form sees key presses before its controls
        /// do.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelCommissionForm));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPersonnels = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.nebPersonnelCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.ucGoodGroups = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
            this.pnlList = new System.Windows.Forms.Panel();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.nudChangeAll = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlList.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChangeAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(515, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "فروشنده:";
            // 
            // cmbPersonnels
            // 
            this.cmbPersonnels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPersonnels.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPersonnels.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPersonnels.FormattingEnabled = true;
            this.cmbPersonnels.IsForce = false;
            this.cmbPersonnels.Location = new System.Drawing.Point(198, 62);
            this.cmbPersonnels.Name = "cmbPersonnels";
            this.cmbPersonnels.Property = null;
            this.cmbPersonnels.Size = new System.Drawing.Size(258, 21);
            this.cmbPersonnels.TabIndex = 1;
            this.cmbPersonnels.SelectedIndexChanged += new System.EventHandler(this.cmbPersonnels_SelectedIndexChanged);
            this.cmbPersonnels.EnabledChanged += new System.EventHandler(this.cmbPersonnels_EnabledChanged);
            // 
            // nebPersonnelCode
            // 
            this.nebPersonnelCode.AllowDot = false;
            this.nebPersonnelCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebPersonnelCode.IsForce = false;
            this.nebPersonnelCode.IsNumber = true;
            this.nebPersonnelCode.IsPhone = false;
            this.nebPersonnelCode.Location = new System.Drawing.Point(456, 62);
            this.nebPersonnelCode.MaxLength = 30;
            this.nebPersonnelCode.Name = "nebPersonnelCode";
            this.nebPersonnelCode.Property = null;
            this.nebPersonnelCode.RaiseEvent = true;
            this.nebPersonnelCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebPersonnelCode.Size = new System.Drawing.Size(55, 21);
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
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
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
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(584, 37);
            this.toolbar1.TabIndex = 3;
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // ucGoodGroups
            // 
            this.ucGoodGroups.AllowDragItems = true;
            this.ucGoodGroups.AllowSelectLeve = true;
            this.ucGoodGroups.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.ucGoodGroups.DataSource = null;
            this.ucGoodGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGoodGroups.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.ucGoodGroups.Location = new System.Drawing.Point(0, 25);
            this.ucGoodGroups.Name = "ucGoodGroups";
            this.ucGoodGroups.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucGoodGroups.SelectChildsAfterChecked = true;
            this.ucGoodGroups.SelectedGroup = null;
            this.ucGoodGroups.SelectedGroups = null;
            this.ucGoodGroups.SelectedNode = null;
            this.ucGoodGroups.ShowAllGroups = false;
            this.ucGoodGroups.ShowClasses = false;
            this.ucGoodGroups.ShowExcelButton = false;
            this.ucGoodGroups.Size = new System.Drawing.Size(557, 156);
            this.ucGoodGroups.TabIndex = 0;
            this.ucGoodGroups.GoodGroupAfterCheck += new ValvoTo.UserControls.Engin.GoodGroupAfterCheckEventHandler(this.ucGoodGroups_GoodGroupAfterCheck);
            // 
            // pnlList
            // 
            this.pnlList.AutoScroll = true;
            this.pnlList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.pnlList.Controls.Add(this.pnlControls);
            this.pnlList.Controls.Add(this.panel1);
            this.pnlList.Controls.Add(this.panel2);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlList.Location = new System.Drawing.Point(260, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(297, 149);
            this.pnlList.TabIndex = 5;
            // 
            // pnlControls
            // 
            this.pnlControls.AutoScroll = true;
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(0, 36);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(297, 113);
            this.pnlControls.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.nudChangeAll);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(297, 26);
            this.panel1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(114, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(183, 19);
            this.label4.TabIndex = 1;
            // 
            // nudChangeAll
            // 
            this.nudChangeAll.BackColor = System.Drawing.Color.Gold;
            this.nudChangeAll.DecimalPlaces = 1;
            this.nudChangeAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.nudChangeAll.Location = new System.Drawing.Point(43, 0);
            this.nudChangeAll.Name = "nudChangeAll";
            this.nudChangeAll.Size = new System.Drawing.Size(71, 21);
            this.nudChangeAll.TabIndex = 0;
            this.nudChangeAll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudChangeAll.ValueChanged += new System.EventHandler(this.nudChangeAll_ValueChanged);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(26, 0);
            this.label5.MaximumSize = new System.Drawing.Size(17, 20);
            this.label5.MinimumSize = new System.Drawing.Size(17, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 20);
            this.label5.TabIndex = 3;
            this.label5.Text = "%";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Left;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 26);
            this.label6.TabIndex = 4;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(297, 10);
            this.panel2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Blue;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(557, 25);
            this.label3.TabIndex = 10;
            this.label3.Text = "گروه های کالا";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BackColor = System.Drawing.Color.Silver;
            this.splitContainer1.Location = new System.Drawing.Point(15, 96);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ucGoodGroups);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer1.Panel2.Controls.Add(this.pnlList);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(557, 334);
            this.splitContainer1.SplitterDistance = 181;
            this.splitContainer1.TabIndex = 12;
            // 
            // PersonnelCommissionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 442);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolbar1);
            this.Controls.Add(this.nebPersonnelCode);
            this.Controls.Add(this.cmbPersonnels);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "PersonnelCommissionForm";
            this.Text = "تعیین پورسانت فروشنده نسبت به گروه کالا";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddPersonnelToGroupForm_FormClosing);
            this.Load += new System.EventHandler(this.AddPersonnelToGroupForm_Load);
            this.pnlList.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudChangeAll)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Bound to a personnel table, with FullName shown and PersonnelID as the value.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbPersonnels;
        /// <summary>
        /// Entering a personnel code here and pressing Enter selects that person in the picker.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebPersonnelCode;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        /// <summary>
        /// A tree whose node keys are group ids and whose Tags hold a GroupCollection. Both the row
        /// search and p_DeletePersonnelGroup depend on this.
        /// </summary>
        private ValvoTo.UserControls.Engin.GoodGroupsUserControl ucGoodGroups;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Its first panel holds the tree and its second holds the rows. It is enabled only while
        /// editing.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The shared percent, with one decimal place, given to new rows and applied to all rows
        /// when changed.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudChangeAll;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Holds one PersonnelAndDiscountListUserControl per group and nothing else.
        /// </summary>
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.Label label6;
    }
}
