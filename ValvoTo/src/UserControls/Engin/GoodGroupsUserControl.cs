/*
 * Shows the goods-group hierarchy in a tree and lets the user search it, check nodes, add, rename,
 * delete or move groups, and export an Excel template for the selected group. Every group node's
 * Tag holds a GroupCollection and every goods node's Tag holds a Good; SelectedGroup,
 * SelectedGroups, SelectedGood and SelectedCheckedGroups all read the tree through these tags. The
 * standard view, combo index 0, is built recursively from DataSource, and any other combo index
 * builds a view that regroups all groups by level. Assigning DataSource or calling Refresh
 * rebuilds the tree. FillCMBLevels runs first with _bRaiseEvent off, so refilling the level combo
 * never triggers a second rebuild.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.StokTaking;
using ValvoTo.Forms.Engin;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Export;
using MyMessageBoxNamespace;

namespace ValvoTo.UserControls.Engin
{
    public partial class GoodGroupsUserControl : ForInheritUserControl
    {
        #region [ Events ]

        /// <summary>
        /// Raised after the new-group dialog, and also after the rename dialog, returns OK;
        /// handlers get the dialog's saved group, or null when it is not a Group.
        /// </summary>
        public event GoodGroupNewEventHandler GoodGroupNewEvent;

        public event GoodGroupEditEventHandler GoodGroupEditEvent;

        /// <summary>
        /// Raised after a successful delete, while the tree still holds the deleted group's node,
        /// so handlers get the group that was removed.
        /// </summary>
        public event GoodGroupDeleteEventHandler GoodGroupDeleteEvent;

        /// <summary>
        /// Raised for every AfterCheck on the tree, including checks set from code by
        /// SelectThoseGroups, SelectAll, UnSelectAll and ClearChecked.
        /// </summary>
        public event GoodGroupAfterCheckEventHandler GoodGroupAfterCheck;

        #endregion
        #region [ Properties ]

        /// <summary>
        /// Root group of the standard view; the tree shows this group and its descendants.
        /// </summary>
        public Classes.Goods.Group DataSource
        {
            get { return _dataSource; }
            set
            {
                // The assignment rebuilds the whole tree at once, so any SelectThoseGroups table
                // must be set before this runs for its checks to appear.
                _dataSource = value;
                Refresh();
            }
        }

        /// <summary>
        /// When true, the standard view adds each group's goods as leaf nodes tagged with their
        /// Good, ahead of the child groups.
        /// </summary>
        public bool ShowClasses { get; set; }

        public TreeView MainTreeView => treeView1;

        public bool IsLevelOne
        {
            get
            {
                // Index 0 is the first level, which is the standard recursive view; any other
                // index means the tree shows the level view.
                if (cmbLevels.SelectedIndex == 0)
                    return true;
                return false;
            }
        }

        public TreeNode SelectedNode
        {
            get { return MainTreeView.SelectedNode; }
            set { MainTreeView.SelectedNode = value; }
        }

        public bool AllowSelectLeve
        {
            get { return cmbLevels.Enabled; }
            set
            {
                cmbLevels.Enabled = value;
                pnlLevels.Visible = false;
            }
        }

        /// <summary>
        /// Table with a GroupID column; during the standard build, every group whose ID matches a
        /// row has its node checked.
        /// </summary>
        public DataTable SelectThoseGroups
        {
            set { _selectThoseGroups = value; }
        }

        /// <summary>
        /// Cleared once FindNodeByText selects a match, which stops the rest of the depth-first
        /// walk; each search handler sets it back to true.
        /// </summary>
        bool _search = true;
        /// <summary>
        /// Off while FillCMBLevels refills the combo, so cmbLevels_SelectedIndexChanged ignores the
        /// index changes it makes.
        /// </summary>
        bool _bRaiseEvent = true;
        /// <summary>
        /// The node being dragged, stored in ItemDrag and read later by DragEnter and DragDrop.
        /// </summary>
        TreeNode selectedTreeNode;
        /// <summary>
        /// Nodes already matched for the current search text, so each Enter moves to a match that
        /// has not been shown yet.
        /// </summary>
        ArrayList _foundNodes = new ArrayList();
        Classes.Goods.Group _dataSource;
        /// <summary>
        /// Buffer that FindChekedItems fills during SelectedCheckedGroups; it is replaced on each
        /// call.
        /// </summary>
        GroupCollection _selectedGroup = new GroupCollection();
        DataTable _selectThoseGroups;
        bool _selectChildsAfterChecked = true;
        private bool _allowDragItems =true;
        #endregion
        #region [ Constructors ]

        /// <summary>
        /// ctor
        /// </summary>
        public GoodGroupsUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ctor
        /// </summary>
        public GoodGroupsUserControl(Classes.Goods.Group group)
        {
            InitializeComponent();
            DataSource = group;
        }

        #endregion

        #region [ Load ]
        private void GoodGroupsUserControl_Load(object sender, EventArgs e)
        {
            // If the saved value differs from the box's current state, this assignment raises
            // CheckedChanged, which saves the setting again and rebuilds the tree.
            chkSortByCode.Checked = Settings.Default.SortByGroupCode;
            FillCMBLevels();
        }
        #endregion
        #region [ Drag and Drop ]
        private void ShowGoodGroupsUserControl_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Item != null)
            {
                selectedTreeNode = ((TreeNode)e.Item);
                // DoDragDrop does not return until the drag ends, so the DragDrop handler runs
                // while selectedTreeNode still holds this node.
                DoDragDrop(selectedTreeNode, DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        private void ShowGoodGroupsUserControl_DragDrop(object sender, DragEventArgs e)
        {
            // Both checks run before any tree lookup; when either fails the handler returns early
            // and skips the level refresh at the end.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DragGoodGroup, UserAllowsEnum.AllowUpdate, "جابه جایی گروه", true))
                return;
            if (!StokTakingClass.CheckStokeTaking())
            {
                MyMessageBox.Show("سیستم در حال انبار گردانی میباشد و امکان جابه جایی گروه ها وجود ندارد", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            Point point = new Point();
            point.X = e.X;
            // e.X and e.Y are screen coordinates. DragOver applies the same offset, so the node
            // highlighted while hovering is the node the drop resolves to.
            point.Y = e.Y - 70;
            point = PointToClient(point);
            TreeNode treenode = treeView1.GetNodeAt(point);
            if (treenode != null)
            {
                // Goods nodes carry a Good tag, so a drop onto one does nothing except the level
                // refresh at the end.
                if (treenode.Tag is GroupCollection)
                {
                    GroupCollection selected = (selectedTreeNode.Tag as GroupCollection);
                    GroupCollection draged = (treenode.Tag as GroupCollection);

                    // A collection holding more than one group comes only from the level view,
                    // where one node can stand for several groups, so moving is allowed only in
                    // the standard view.
                    if (selected.Count > 1 || draged.Count > 1 || cmbLevels.SelectedIndex > 0)
                    {
                        MyMessageBox.Show("لطفا حالت نمایش را در حالت استاندارد (سطح اول) قرار دهید سپس گروه را انتخاب نمایید", "سرگروه",
                                                MyMessageBoxIcon.Error);
                        return;
                    }

                    Classes.Goods.Group _currentSelectedGroup = selected[0];
                    Classes.Goods.Group _currentDragedGroup = draged[0];

                    if (_currentSelectedGroup == null)
                    {
                        return;
                    }

                    // Properties are reloaded for both groups before they are compared, and the
                    // move is allowed only when the two property sets are equal.
                    _currentDragedGroup.RefreshProps();
                    _currentSelectedGroup.RefreshProps();
                    if (!_currentSelectedGroup.AllProperties.Equals(_currentDragedGroup.AllProperties))
                    {
                        MyMessageBox.Show("ویژگی های این دو گروه باهم یکسان نیستند و امکان جابه جایی این گروه وجود ندارد", "", MyMessageBoxIcon.Warning);
                        return;
                    }


                    // A drop onto the dragged group itself ends here, after the property check,
                    // without any change.
                    if (_currentSelectedGroup == _currentDragedGroup)
                    {
                        return;
                    }

                    if (MyMessageBox.Show("آیا از انتقال گروه (" + _currentSelectedGroup.GroupName + ") به گروه (" +
                                    _currentDragedGroup.GroupName + ") اطمینان دارید؟", "انتقال گروه", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    #region [ Find dragedGroup Parent ]

                    // Walks up from the drop target toward the root. The walk stops when it
                    // reaches a child of the moved group, or when a group is its own parent, which
                    // marks a root group.
                    Classes.Goods.Group dragedGroupParent = _currentDragedGroup;
                    bool dragedGroupIsChildOfSelectedGroup = false;

                    while (dragedGroupParent.Parent != null)
                    {
                        if (dragedGroupParent.Parent.GroupID == _currentSelectedGroup.GroupID)
                        {
                            dragedGroupIsChildOfSelectedGroup = true;
                            break;
                        }

                        if (dragedGroupParent.GroupID == dragedGroupParent.Parent.GroupID)
                        {
                            break;
                        }
                        else
                        {
                            dragedGroupParent = dragedGroupParent.Parent;
                        }
                    }

                    // When the target lies inside the moved group's own subtree, the walk has stopped
                    // on the moved group's child that holds the target. That child is re-parented to
                    // the moved group's former parent (under a root group it becomes a root itself)
                    // and saved before the move, so no parent cycle is made. Any other children stay
                    // under the moved group.
                    if (dragedGroupIsChildOfSelectedGroup)
                    {
                        if (_currentSelectedGroup.Childs != null && _currentSelectedGroup.Childs.Count > 0)
                        {
                            if (_currentSelectedGroup.Parent != null && _currentSelectedGroup.ParentGroupID != _currentSelectedGroup.GroupID)
                            {
                                dragedGroupParent.ParentGroupID = _currentSelectedGroup.ParentGroupID;
                            }
                            else
                            {
                                dragedGroupParent.ParentGroupID = dragedGroupParent.GroupID;
                            }
                            dragedGroupParent.Save();
                        }
                    }

                    #endregion

                    // The moved group becomes a child of the drop target; Save's result decides
                    // whether to report an error or rebuild the tree.
                    _currentSelectedGroup.ParentGroupID = _currentDragedGroup.GroupID;

                    MethodReturn methodReturn = _currentSelectedGroup.Save();
                    if (!methodReturn.WorkProperly)
                    {
                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        Refresh();
                    }

                }

            }

            // Levels can change after a move, so they are recomputed, and the combo is refilled
            // from the new maximum level and reset to the first level.
            Classes.Goods.Group.SetAllGroupLevel();
            FillCMBLevels();
        }

        private void ShowGoodGroupsUserControl_DragEnter(object sender, DragEventArgs e)
        {
            // Effect stays None unless a group node is being dragged, so goods nodes and outside
            // data cannot be dropped.
            if (selectedTreeNode != null && (selectedTreeNode).Tag is GroupCollection)
            {
                e.Effect = e.AllowedEffect;
            }
        }

        private void ShowGoodGroupsUserControl_DragOver(object sender, DragEventArgs e)
        {
            Point point = PointToClient(new Point(e.X, e.Y - 70));
            // Moves the selection along with the cursor as drop feedback; HideSelection is off, so
            // the highlight stays visible.
            treeView1.SelectedNode = treeView1.GetNodeAt(point);
        }
        #endregion
        #region [ Search ]
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // A new text starts a fresh search: the list of shown matches is emptied and the first
            // match is selected.
            txtSearch.ChangeFocusOnEnter = false;
            _foundNodes = new ArrayList();
            bool findSometing = false;
            _search = true;
            // The search starts under the first root node, so that root's own text is never
            // matched.
            if ((treeView1.Nodes.Count > 0) && (txtSearch.Text.Trim() != string.Empty))
            {
                FindNodeByText(treeView1.Nodes[0], txtSearch.Text, ref findSometing);
            }
        }

        /// <summary>
        /// Each Enter selects the next match not yet shown. Example: with matches A, B, C, typing
        /// selects A, then Enter gives B, then C; the next Enter finds nothing and clears the list,
        /// so the Enter after that gives A again.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            bool findSometing = false;
            _search = true;
            if ((treeView1.Nodes.Count > 0) && (txtSearch.Text.Trim() != string.Empty)
                && e.KeyCode == Keys.Enter)
            {
                FindNodeByText(treeView1.Nodes[0], txtSearch.Text, ref findSometing);

                if (!findSometing)
                {
                    _foundNodes = new ArrayList();
                }
            }
        }
        #endregion

        #region [ Buttons ]
        private void btnExpand_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            GenerateExcell();
        }


        #endregion

        #region [ TreView ]
        /// <summary>
        /// The event is raised before the cascade, so handlers see the node as it was just checked,
        /// before its children change.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            OnGoodGroupAfterCheck(e.Node);
            // Each assignment to a child's Checked in SelectChilds raises AfterCheck for that
            // child, so the cascade goes on through this handler as long as the flag stays on.
            if (SelectChildsAfterChecked)
            {
                SelectChilds(e.Node);
            }
        } 
        #endregion

        #region [ Nodes ]
        private void btnClose_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }

        private void tsmNewGroup_Click(object sender, EventArgs e)
        {
            // Create, rename and delete all need the standard view, because nodes in the level
            // view can stand for several groups.
            if (!IsLevelOne)
            {
                MyMessageBox.Show("لطفا حالت نمایش را در حالت استاندارد (سطح اول) قرار دهید سپس گروه را انتخاب نمایید", "سرگروه",
                                       MyMessageBoxIcon.Error);
                return;
            }

            // Reading SelectedGroup can itself show an error box, so this message may follow one
            // already shown by the getter.
            if (SelectedGroup == null)
            {
                MyMessageBox.Show("سرگروه نامشخص است", "سرگروه", MyMessageBoxIcon.Error);
                return;
            }

            // An empty ID means a new child group is created under SelectedGroup. Edit passes the
            // group's own ID instead, and the group keeps its parent.
            var form = new Forms.Global.ManageTinyClass(Forms.Global.ManageTinyClass.ClassesType.GoodGroup, string.Empty, Guid.Empty) { ParentGroup = SelectedGroup };
            // The tree is rebuilt before the event is raised, so handlers see the tree with the
            // new group already in it.
            if (form.ShowDialog() == DialogResult.OK)
            {
                Refresh(DataSource);
                OnGoodGroupNewEvent(form.SavedObject as Classes.Goods.Group);
            }
            form.Dispose();
        }

        private void tsmEditGroup_Click(object sender, EventArgs e)
        {
            if (!IsLevelOne)
            {
                MyMessageBox.Show("لطفا حالت نمایش را در حالت استاندارد (سطح اول) قرار دهید سپس گروه را انتخاب نمایید", "سرگروه",
                                       MyMessageBoxIcon.Error);
                return;
            }

            if (SelectedGroup == null)
            {
                MyMessageBox.Show("سرگروه نامشخص است", "سرگروه", MyMessageBoxIcon.Error);
                return;
            }

            // Passing the group's own name and ID opens the dialog on the existing group.
            var form = new Forms.Global.ManageTinyClass(Forms.Global.ManageTinyClass.ClassesType.GoodGroup, SelectedGroup.GroupName, SelectedGroup.GroupID) { ParentGroup = SelectedGroup };
            if (form.ShowDialog() == DialogResult.OK)
            {
                Refresh(DataSource);
                OnGoodGroupNewEvent(form.SavedObject as Classes.Goods.Group);
            }
            form.Dispose();
        }

        private void tsmDeleteGroup_Click(object sender, EventArgs e)
        {
            if (!IsLevelOne)
            {
                MyMessageBox.Show("لطفا حالت نمایش را در حالت استاندارد (سطح اول) قرار دهید سپس گروه را انتخاب نمایید", "سرگروه",
                                       MyMessageBoxIcon.Error);
                return;
            }

            if (SelectedGroup == null)
            {
                MyMessageBox.Show("سرگروه نامشخص است", "سرگروه", MyMessageBoxIcon.Error);
                return;
            }

            // The confirmation and every failure path leave the tree unchanged; only a successful
            // delete raises the event and rebuilds the tree.
            if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("گروه"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                var methodReturn = Classes.Goods.Group.Delete(SelectedGroup.GroupID);
                if (methodReturn.WorkProperly)
                {
                    // SelectedGroup is read again here, before Refresh, so it still resolves to
                    // the deleted group's node.
                    OnGoodGroupDeleteEvent(SelectedGroup);
                    MyMessageBox.Show("عملیات حذف با موفقیت انجام شد", "حذف گروه", MyMessageBoxIcon.Information);
                    Refresh(DataSource);
                }
                else if (!string.IsNullOrEmpty(methodReturn.Message))
                {
                    MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                }
                else
                {
                    // Shown when the delete fails and gives no message.
                    MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        private void chkSortByCode_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is saved at once, so it lasts across sessions before the rebuild runs.
            Settings.Default.SortByGroupCode = chkSortByCode.Checked;
            Settings.Default.Save();
            Refresh();
        }

        #endregion

        #region [ ComboBox ]

        private void cmbLevels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
                return;

            // Index 0 returns to the standard view through a full Refresh, which also resets the
            // combo to index 0 without raising events.
            if (cmbLevels.SelectedIndex == 0)
            {
                Refresh();
                return;
            }

            // The chosen level goes first, then every other level in ascending order. Example:
            // with three items and index 2 selected, the list is 3, 1, 2.
            ArrayList levels = new ArrayList();

            levels.Add(cmbLevels.SelectedIndex + 1);

            for (int i = 0; i < cmbLevels.Items.Count; i++)
            {
                if (i != cmbLevels.SelectedIndex)
                    levels.Add(i + 1);
            }

            RefreshTree(levels);
        }

        #endregion
        #region [ Refresh ]

        /// <summary>
        /// Rebuilds the standard view. It refills the level combo, clears the tree, and then either
        /// builds from DataSource or shows the no-permission label instead of the tree and buttons.
        /// </summary>
        public void Refresh()
        {
            FillCMBLevels();
            treeView1.Nodes.Clear();
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.GoodGroups).AllowSelect)
            {
                panel1.Visible = treeView1.Visible = true;
                lblNotPermissionForGroups.Visible = false;

                RefreshTree(DataSource, null);
                // The tree is collapsed and then only the root is expanded, so after each rebuild
                // just the top-level children are visible.
                treeView1.CollapseAll();
                if (treeView1.Nodes.Count > 0)
                {
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    treeView1.Nodes[0].Expand();
                }
                // Calls the base control's repaint; this method's own name hides that one.
                base.Refresh();
            }

            else
            {
                lblNotPermissionForGroups.Visible = true;
                panel1.Visible = treeView1.Visible = false;
            }
        }

        private void FillCMBLevels()
        {
            _bRaiseEvent = false;

            cmbLevels.Items.Clear();

            // A result of 0 still gives one item, so the combo always has at least level 1 and
            // index 0 can always be selected.
            int maxLevel = Classes.Goods.Group.GetMaxLevel();

            if (maxLevel == 0)
                maxLevel = 1;

            for (int i = 0; i < maxLevel; i++)
            {
                cmbLevels.Items.Add("سطح " + (i + 1));
            }

            if (cmbLevels.Items.Count > 0)
                cmbLevels.SelectedIndex = 0;

            _bRaiseEvent = true;
        }

        public void Refresh(Classes.Goods.Group dataSource)
        {
            DataSource = dataSource;
        }

        /// <summary>
        /// Adds group g under tn, or as a root node when tn is null, and then recurses into g's
        /// children. A group with Show off is left out, and so is its whole subtree, unless
        /// ShowAllGroups is set.
        /// </summary>
        private void RefreshTree(Classes.Goods.Group g, TreeNode tn)
        {
            try
            {
                if (g != null)
                {
                    if (g.Show || ShowAllGroups)
                    {
                        // White marks the standard view; the level view paints the tree yellow.
                        treeView1.BackColor = Color.White;

                        string gname = g.GroupName;

                        // The code is appended only when it is set and not "0"; for example, a
                        // group with code 12 is shown as "Name (12)".
                        if (!string.IsNullOrEmpty(g.Code) && g.Code != "0")
                            gname += " (" + g.Code + ")";

                        if (tn == null)
                        {
                            // The node key is the group ID as a string, which lets the
                            // SelectedGroup and SelectedGroups setters find the node with
                            // Nodes.Find.
                            tn = this.treeView1.Nodes.Add(g.GroupID.ToString(), gname);
                        }
                        else
                        {
                            tn = tn.Nodes.Add(g.GroupID.ToString(), gname);
                        }

                        if (_selectThoseGroups != null && _selectThoseGroups.Rows.Count > 0)
                        {
                            // The ID is put inside quotes in a DataTable.Select filter, so the
                            // GroupID column is matched by its text.
                            if (_selectThoseGroups.Select("GroupID = '" + g.GroupID + "'").Length > 0)
                            {
                                tn.Checked = true;
                            }
                        }

                        // Each group node's tag is a one-item collection, so standard-view nodes
                        // always pass the single-group checks that drag, edit and delete make.
                        GroupCollection gc = new GroupCollection();
                        gc.Add(g);
                        tn.Tag = gc;

                        // These four checks run in order, and each of the last two overrides the
                        // ones before it. Result: Normal when shown and active, Both when neither,
                        // NotShow when only hidden, InActive when only inactive.
                        if (!g.Show)
                        {
                            tn.ImageKey = "NotShowNS.png";
                            tn.StateImageKey = "NotShowNS.png";
                            tn.SelectedImageKey = "NotShowS.png";
                        }

                        if (!g.Active)
                        {
                            tn.ImageKey = "InActiveNS.png";
                            tn.StateImageKey = "InActiveNS.png";
                            tn.SelectedImageKey = "InActiveS.png";
                        }

                        if (g.Show && g.Active)
                        {
                            tn.ImageKey = "NormalNS.png";
                            tn.StateImageKey = "NormalNS.png";
                            tn.SelectedImageKey = "NormalS.png";
                        }

                        if (!g.Show && !g.Active)
                        {
                            tn.ImageKey = "BothNS.png";
                            tn.StateImageKey = "BothNS.png";
                            tn.SelectedImageKey = "BothS.png";
                        }

                        if (ShowClasses && g.Goods != null && g.Goods.Count > 0)
                        {
                            for (int i = 0; i < g.Goods.Count; i++)
                            {
                                TreeNode tnGoods = tn.Nodes.Add(g.Goods[i].GoodName, g.Goods[i].GoodName);
                                tnGoods.Tag = g.Goods[i];
                                tnGoods.ImageKey = "Item.png";
                                tnGoods.StateImageKey = "Item.png";
                                tnGoods.SelectedImageKey = "Item.png";
                            }
                        }

                        if (g.GetChilds() != null && g.Childs.Count > 0)
                        {
                            for (int j = 0; j < g.Childs.Count; j++)
                            {
                                RefreshTree(g.Childs[j], tn);
                            }
                        }
                    }
                }
            }
            catch (Exception _exception)
            {
                LogExceptions.LogThis("GooGrouUserControl", "RefreshTree", _exception, true);
            }
        }

        /// <summary>
        /// Builds the level view under a root node for BaseObjects.GoodsGroup. Each level in the
        /// list adds, under every node from the previous level, one child for each distinct group
        /// name at that level. Example: with levels 2, 1, where level 2 has A and B and level 1 has
        /// X, the result is root&gt;A&gt;X and root&gt;B&gt;X.
        /// </summary>
        private void RefreshTree(ArrayList levels)
        {
            try
            {
                int maxLevel = Classes.Goods.Group.GetMaxLevel();
                // levels holds one entry per combo item, so this warning shows only when
                // GetMaxLevel has grown since the combo was last filled.
                if (levels.Count < maxLevel)
                {
                    MyMessageBox.Show("لطفا همه سطوح را تایین نمایید", "هشدار", MyMessageBoxIcon.Warning);
                }

                this.treeView1.Nodes.Clear();

                treeView1.BackColor = Color.FromArgb(255, 252, 161);

                TreeNode node = this.treeView1.Nodes.Add(BaseObjects.GoodsGroup.GroupName, BaseObjects.GoodsGroup.GroupName);
                GroupCollection ge = new GroupCollection();
                ge.Add(BaseObjects.GoodsGroup);
                node.Tag = ge;
                node.ImageKey = "NormalNS.png";
                node.StateImageKey = "NormalNS.png";
                node.SelectedImageKey = "NormalS.png";

                ArrayList parentsNode = new ArrayList();
                parentsNode.Add(node);

                for (int i = 0; i < levels.Count; i++)
                {
                    GroupCollection gs = Classes.Goods.Group.GetLevelGroups(Convert.ToInt32(levels[i]));
                    // A level with no groups is skipped and keeps the current parent nodes, so the
                    // next level attaches to them.
                    if (gs != null && gs.Count > 0)
                    {
                        ArrayList Temp_oldParentsNode = new ArrayList();

                        for (int j = 0; j < parentsNode.Count; j++)
                        {
                            Temp_oldParentsNode.Add(parentsNode[j]);
                        }

                        parentsNode.Clear();

                        foreach (Classes.Goods.Group g in gs)
                        {
                            for (int j = 0; j < Temp_oldParentsNode.Count; j++)
                            {
                                // Nodes here are keyed by group name, so groups that share a name
                                // at one level merge into a single node under each parent.
                                if (((TreeNode)Temp_oldParentsNode[j]).Nodes.Find(g.GroupName, false).Length == 0)
                                {
                                    TreeNode tsm = ((TreeNode)Temp_oldParentsNode[j]).Nodes.Add(g.GroupName, g.GroupName);
                                    // The tag is what the level's collection returns for this
                                    // name; any node whose tag holds more than one group is
                                    // refused by the edit, delete and drag handlers.
                                    tsm.Tag = gs[g.GroupName];
                                    // Every new node under every old parent becomes a parent for
                                    // the next level, so the node count multiplies with each
                                    // level.
                                    parentsNode.Add(tsm);

                                    if (!g.Show)
                                    {
                                        tsm.ImageKey = "NotShowNS.png";
                                        tsm.StateImageKey = "NotShowNS.png";
                                        tsm.SelectedImageKey = "NotShowS.png";
                                    }

                                    if (!g.Active)
                                    {
                                        tsm.ImageKey = "InActiveNS.png";
                                        tsm.StateImageKey = "InActiveNS.png";
                                        tsm.SelectedImageKey = "InActiveS.png";
                                    }

                                    if (g.Show && g.Active)
                                    {
                                        tsm.ImageKey = "NormalNS.png";
                                        tsm.StateImageKey = "NormalNS.png";
                                        tsm.SelectedImageKey = "NormalS.png";
                                    }

                                    if (!g.Show && !g.Active)
                                    {
                                        tsm.ImageKey = "BothNS.png";
                                        tsm.StateImageKey = "BothNS.png";
                                        tsm.SelectedImageKey = "BothS.png";
                                    }
                                }
                            }
                        }
                    }
                }

                if (treeView1.Nodes.Count > 0)
                    treeView1.Nodes[0].Expand();
            }
            catch (Exception _exception)
            {
                LogExceptions.LogThis("GooGrouUserControl", "RefreshTree", _exception, true);
            }
        }

        /// <summary>
        /// Checks every node, starting with the first root node. With SelectChildsAfterChecked on,
        /// the AfterCheck cascade runs for each node as well.
        /// </summary>
        public void SelectAll()
        {
            if (treeView1.Nodes.Count > 0)
            {
                SetCheckedAll(true, treeView1.Nodes[0]);
            }
        }

        /// <summary>
        /// Copies tn's check state to each direct child; deeper nodes are reached through the
        /// AfterCheck event that each assignment raises.
        /// </summary>
        private void SelectChilds(TreeNode tn)
        {
            foreach (TreeNode _tn in tn.Nodes)
            {
                _tn.Checked = tn.Checked;
                if (_tn.Nodes.Count > 0)
                {
                    SelectChilds(_tn.Nodes[0]);
                }
            }
        }

        public void UnSelectAll()
        {
            if (treeView1.Nodes.Count > 0)
            {
                SetCheckedAll(false, treeView1.Nodes[0]);
            }
        }

        private void SetCheckedAll(bool cheked, TreeNode node)
        {
            node.Checked = cheked;
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                SetCheckedAll(cheked, node.Nodes[i]);
            }
        }

        /// <summary>
        /// Walks the tree in pre-order from the first root node and collects the first group of
        /// every checked group node; goods nodes are skipped because their tag is not a
        /// GroupCollection.
        /// </summary>
        public GroupCollection SelectedCheckedGroups()
        {
            _selectedGroup = new GroupCollection();
            if (treeView1.Nodes.Count > 0)
            {
                FindChekedItems(treeView1.Nodes[0]);
            }
            return _selectedGroup;
        }

        private void FindChekedItems(TreeNode node)
        {
            if (node.Checked)
            {
                GroupCollection g = node.Tag as GroupCollection;
                if (g != null && g.Count > 0)
                {
                    _selectedGroup.Add(g[0]);
                }
            }

            for (int i = 0; i < node.Nodes.Count; i++)
            {
                FindChekedItems(node.Nodes[i]);
            }
        }

        /// <summary>
        /// Depth-first, pre-order, case-insensitive substring search of node's descendants. It
        /// selects and expands the first match not already in _foundNodes, records it, and clears
        /// _search so that every caller up the recursion stops.
        /// </summary>
        private void FindNodeByText(TreeNode node, string text, ref bool findSometing)
        {
            if (!_search)
                return;

            // Reset at each call, recursive calls included; it ends true only when a match is
            // taken, because the walk stops right after.
            findSometing = false;

            foreach (TreeNode tn in node.Nodes)
            {
                if (tn.Text.ToLower().IndexOf(text.ToLower()) != -1)
                {
                    bool canAdd = true;

                    for (int i = 0; i < _foundNodes.Count; i++)
                    {
                        if (_foundNodes[i].Equals(tn))
                        {
                            canAdd = false;
                            break;
                        }
                    }
                    if (canAdd)
                    {
                        treeView1.SelectedNode = tn;
                        tn.Expand();
                        _search = false;
                        _foundNodes.Add(tn);
                        findSometing = true;
                        return;
                    }

                }
                if (!_search)
                    break;
                if (tn.Nodes.Count > 0)
                {
                    FindNodeByText(tn, text, ref findSometing);
                }
                if (!_search)
                    break;
            }
        }

        /// <summary>
        /// Writes an Excel template for the selected group. The column headers are IDs: the group,
        /// the count column, the buy-price column, and then each property. The first row holds the
        /// captions for those columns.
        /// </summary>
        private void GenerateExcell()
        {
            try
            {
                if (SelectedGroup == null)
                {
                    MyMessageBox.Show("سرگروه نامشخص است", "سرگروه", MyMessageBoxIcon.Error);
                    return;
                }

                // A group with no properties gives no file and no message; the null message comes
                // only from the check above or from the SelectedGroup getter.
                if (SelectedGroup == null || SelectedGroup.AllProperties == null ||
                SelectedGroup.AllProperties.Count == 0)
                    return;

                GroupCollection lgroups = new GroupCollection();

                DataTable dt = new DataTable();
                dt.Columns.Add(SelectedGroup.GroupID.ToString());
                dt.Columns.Add(BaseObjects.ExcelCountColumnID.ToString());
                dt.Columns.Add(BaseObjects.ExcelBuyUnitPriceColumnID.ToString());



                for (int i = 0; i < SelectedGroup.AllProperties.Count; i++)
                {
                    dt.Columns.Add(SelectedGroup.AllProperties[i].PropertyID.ToString());
                }

                DataRow dr = dt.NewRow();
                dr[0] = "نام کالا";
                dr[1] = "تعداد";
                dr[2] = "قیمت خرید (ابتدای دوره)";
                for (int i = 0; i < SelectedGroup.AllProperties.Count; i++)
                {

                    string name = SelectedGroup.AllProperties[i].PropertyName;

                    // A forced property's caption gets "*", and a reference-to-group property's
                    // caption gets "(L)"; for example, a forced reference property "Color" becomes
                    // "Color*(L)".
                    if (SelectedGroup.AllProperties[i].IsForce)
                        name += "*";

                    if (SelectedGroup.AllProperties[i].PropertyType == PropertyTypeEnum.RefrenceToGroup)
                    {
                        name += "(L)";

                        // Each referenced group is loaded so that its goods can be listed in the
                        // companion file.
                        lgroups.Add(Classes.Goods.Group.Load(SelectedGroup.AllProperties[i].RefrenceToGroupID));
                    }

                    dr[i + 3] = name;
                }
                dt.Rows.Add(dr);

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel File {*.xls}|*.xls";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    GridEX grd = new GridEX();
                    grd.DataSource = dt;
                    // A grid that is never shown is bound only so the exporter can read the
                    // table's columns and rows.
                    grd.RetrieveStructure();

                    GridEXExporter excelExporter = new GridEXExporter(components);
                    excelExporter.GridEX = grd;
                    StreamWriter streamWriter = new StreamWriter(saveFileDialog.FileName, false, Encoding.UTF8);
                    excelExporter.ExportMode = ExportMode.AllRows;
                    excelExporter.IncludeChildTables = true;
                    excelExporter.IncludeCollapsedRows = true;
                    excelExporter.IncludeExcelProcessingInstruction = true;
                    excelExporter.IncludeFormatStyle = true;
                    excelExporter.IncludeHeaders = true;
                    excelExporter.SheetName = "Sheet1";
                    excelExporter.Export(streamWriter.BaseStream);
                    streamWriter.Close();

                    // The companion file goes in the same folder with "(L)" added before the
                    // extension; for example, a.xls gives a(L).xls, listing the ID and name of
                    // every good in the referenced groups.
                    if (lgroups.Count > 0)
                    {
                        #region [ Create reference to group  files ]

                        DataTable dtLinkToGroup = new DataTable();

                        dtLinkToGroup.Columns.Add("ID");
                        dtLinkToGroup.Columns.Add("Name");

                        foreach (object _o in lgroups)
                        {
                            foreach (Classes.Goods.Good _good in ((Classes.Goods.Group)_o).Goods)
                            {
                                DataRow _dr = dtLinkToGroup.NewRow();
                                _dr["ID"] = _good.GoodID;
                                _dr["Name"] = _good.GoodName;

                                dtLinkToGroup.Rows.Add(_dr);
                            }
                        }

                        GridEX grdGroup = new GridEX();
                        grdGroup.DataSource = dtLinkToGroup;
                        grdGroup.RetrieveStructure();

                        GridEXExporter excelExporterGroup = new GridEXExporter(components);
                        excelExporterGroup.GridEX = grdGroup;

                        string Directoryname = Path.GetDirectoryName(saveFileDialog.FileName);
                        string Filename = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
                        string Extension = Path.GetExtension(saveFileDialog.FileName);

                        StreamWriter streamWriterGroup = new StreamWriter(Directoryname + "\\" + Filename + "(L)" + Extension, false, Encoding.UTF8);
                        excelExporterGroup.ExportMode = ExportMode.AllRows;
                        excelExporterGroup.IncludeChildTables = true;
                        excelExporterGroup.IncludeCollapsedRows = true;
                        excelExporterGroup.IncludeExcelProcessingInstruction = true;
                        excelExporterGroup.IncludeFormatStyle = true;
                        excelExporterGroup.IncludeHeaders = true;
                        excelExporterGroup.SheetName = "Sheet1";
                        excelExporterGroup.Export(streamWriterGroup.BaseStream);
                        streamWriterGroup.Close();

                        #endregion
                    }

                    MyMessageBox.Show("فایل اکسل ساخته شد", "اکسل", MyMessageBoxIcon.Information);
                }
            }
            catch (Exception _exception)
            {
                LogExceptions.LogThis("GoodGroupsUserControl", "GenerateExcell", _exception, true);
            }
        }

        /// <summary>
        /// Unchecks every node with the child cascade turned off, then restores the previous flag.
        /// GoodGroupAfterCheck is still raised once for each node.
        /// </summary>
        public void ClearChecked()
        {
            bool temp = SelectChildsAfterChecked;
            SelectChildsAfterChecked = false;
            if (MainTreeView.Nodes.Count > 0)
            {
                ClearCheckedNode(MainTreeView.Nodes[0]);
            }
            SelectChildsAfterChecked = temp;
        }

        private void ClearCheckedNode(TreeNode tn)
        {
            tn.Checked = false;
            for (int i = 0; i < tn.Nodes.Count; i++)
            {
                ClearCheckedNode(tn.Nodes[i]);
            }
        }
        #endregion
        #region [ Raise Event ]

        public void OnGoodGroupNewEvent(Classes.Goods.Group g)
        {
            // Adding a group can add a level, so the combo is refilled; this also resets it to the
            // first level.
            FillCMBLevels();

            if (GoodGroupNewEvent != null)
            {
                GoodGroupNewEvent(g);
            }
        }

        public void OnGoodGroupEditEvent(Classes.Goods.Group g)
        {
            if (GoodGroupEditEvent != null)
            {
                GoodGroupEditEvent(g);
            }
        }

        public void OnGoodGroupDeleteEvent(Classes.Goods.Group g)
        {
            // Deleting a group can remove a level, so the combo is refilled.
            FillCMBLevels();

            if (GoodGroupDeleteEvent != null)
            {
                GoodGroupDeleteEvent(g);
            }
        }

        public void OnGoodGroupAfterCheck(TreeNode tn)
        {
            if (GoodGroupAfterCheck != null)
            {
                GoodGroupAfterCheck(tn);
            }
        }
        #endregion

        public bool ShowExcelButton
        {
            get { return btnExportToExcel.Visible; }
            set { btnExportToExcel.Visible = value; }
        }

        public bool SelectChildsAfterChecked
        {
            get { return _selectChildsAfterChecked; }
            set { _selectChildsAfterChecked = value; }
        }

        public bool ShowAllGroups { get; set; }

        /// <summary>
        /// Reading this can show a message box. For a group node it returns null, with an error,
        /// when the node's collection is empty or holds more than one group. For a goods node it
        /// returns that good's Group.
        /// </summary>
        public Classes.Goods.Group SelectedGroup
        {
            get
            {
                if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag != null)
                {
                    if (treeView1.SelectedNode.Tag is GroupCollection)
                    {
                        if (SelectedGroups == null || SelectedGroups.Count == 0)
                        {
                            MyMessageBox.Show("سرگروه نامشخص است", "سرگروه", MyMessageBoxIcon.Error);
                            return null;
                        }

                        if (SelectedGroups.Count > 1)
                        {
                            MyMessageBox.Show("لطفا حالت نمایش را در حالت استاندارد (سطح اول) قرار دهید سپس گروه را انتخاب نمایید", "سرگروه",
                                                    MyMessageBoxIcon.Error);
                            return null;
                        }

                        return SelectedGroups[0];
                    }
                    if (treeView1.SelectedNode.Tag is Classes.Goods.Good)
                    {
                        return ((Classes.Goods.Good)treeView1.SelectedNode.Tag).Group;
                    }
                }


                return null;
            }
            set
            {
                if (value != null)
                {
                    // The search is recursive and matches node keys by group ID, so it finds nodes
                    // only in the standard view; the level view keys its nodes by name.
                    TreeNode[] nodes = treeView1.Nodes.Find(value.GroupID.ToString(), true);
                    if (nodes.Length > 0)
                    {
                        treeView1.SelectedNode = nodes[0];
                    }
                }
            }
        }

        public GroupCollection SelectedGroups
        {
            get
            {
                if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag != null)
                {
                    if (treeView1.SelectedNode.Tag is GroupCollection)
                    {
                        return (treeView1.SelectedNode.Tag as GroupCollection);
                    }
                    if (treeView1.SelectedNode.Tag is Classes.Goods.Good)
                    {
                        // For a goods node, a new one-item collection is built from the good's
                        // group on each read.
                        return new GroupCollection() { ((Classes.Goods.Good)treeView1.SelectedNode.Tag).Group };
                    }
                    return null;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    if (value.Count > 0)
                    {
                        // Only the first group's ID is used to find the node to select.
                        TreeNode[] nodes = treeView1.Nodes.Find(value[0].GroupID.ToString(), true);
                        if (nodes.Length > 0)
                        {
                            treeView1.SelectedNode = nodes[0];
                        }
                    }
                }
            }
        }

        public Classes.Goods.Good SelectedGood
        {
            get
            {
                if (treeView1.SelectedNode != null && (treeView1.SelectedNode.Tag is Classes.Goods.Good))
                {
                    return (Classes.Goods.Good)treeView1.SelectedNode.Tag;
                }

                return null;
            }
        }
        public bool AllowDragItems
        {
            get { return _allowDragItems; }
            set { _allowDragItems = value; }
        }
    }
}
