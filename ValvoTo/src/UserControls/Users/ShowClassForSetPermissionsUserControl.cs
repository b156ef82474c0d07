/*
 * Edits one user group's rights in a checkbox tree of areas, modules and single rights, loaded
 * from the group's permissions table and written back module by module. UserGroupID sets the
 * target group and, unless told otherwise, calls CreateTree, which builds every node from
 * GetPermissions and brings the parent boxes in line. Each check change passes BeforeCheck, which
 * refuses everything in read-only mode and filters leaves by what
 * CheckUserPermission.CheckPermission returns, and then AfterCheck, which runs the cascade helpers
 * under the shared _bRaiseEvent flag. Presets, search and Save all work directly on the nodes in
 * treeView1, and Save writes to the group that UserGroupID last set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Users;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;

namespace ValvoTo.UserControls.Users
{
    /// <summary>
    /// Editor for one user group's rights, laid out as a three-level tree. Roots are areas, modules
    /// are MyTreeNodeForSetPermissionsClass nodes, and leaves are single rights tagged with
    /// TreeNodeNature. A module is checked when any of its leaves is, and a root when any of its
    /// modules is.
    /// </summary>
    public class ShowClassForSetPermissionsUserControl : ForInheritUserControl
    {

        /// <summary>
        /// Column names of the relation table. Only the names are used; the numeric values play no
        /// part.
        /// </summary>
        public enum RelationColumnName
        {
            Parent = 1,
            Child = 2,
            WhichNature = 3,
            Insert = 4,
            Select = 5,
            Delete = 6,
            Update = 7,
        }

        /// <summary>
        /// Name passed to the exception log.
        /// </summary>
        const string _className = "ShowClassForSetPermissionsUserControl";
        /// <summary>
        /// Backing field of JustShow. CreateTree writes through the property rather than to this
        /// field, so the radio Enabled states stay in step with the mode on every change.
        /// </summary>
        private bool _justShow;
        private bool _js;
        /// <summary>
        /// While false, the AfterCheck handler ignores check changes, so changes made by the
        /// cascade helpers do not cascade again.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// Nodes already visited by the current search, used so Enter steps through matches in
        /// turn.
        /// </summary>
        ArrayList _foundNodes = new ArrayList();
        /// <summary>
        /// One-shot flag, cleared at the first new match so the recursive search unwinds.
        /// </summary>
        bool _search = true;

        /// <summary>
        /// Designer container. InitializeComponent never assigns it, so Dispose skips it and leaves
        /// the child controls to base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The tree is the only copy of the edited rights. Presets, search, relation lookups and
        /// Save all read or write the Checked state of its nodes directly, and CreateTree throws it
        /// away and rebuilds it in full.
        /// </summary>
        private MyTreeViewUserControl treeView1;
        private System.Windows.Forms.Panel panel1;
        private MyJanusButtonUserControl btnClose;
        private MyJanusButtonUserControl btnExpand;
        private MyRadioButtonUserControl rdoAccountingMan;
        private MyRadioButtonUserControl rdoStoreMan;
        private MyRadioButtonUserControl rdoSaler;
        private MyRadioButtonUserControl rdoManagers;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Search box. Each edit restarts the search from the top of the tree, and Enter steps to
        /// the next match. Both paths go through FindNodeByText.
        /// </summary>
        private MyTextBoxUserControl txtSearch;

        /// <summary>
        /// Only the controls are created here. The tree stays empty until CreateTree runs, through
        /// UserGroupID without justSet or through Clear.
        /// </summary>
        public ShowClassForSetPermissionsUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read-only mode. Preset radios are disabled, and BeforeCheck refuses every check change.
        /// </summary>
        public bool JustShow
        {
            get { return _justShow; }
            set
            {
                // Only the field and the radios change here. The tree stays enabled, and the
                // restriction takes effect the next time a box is about to change, in
                // treeView1_BeforeCheck.
                _justShow = value;
                // Presets are offered only while editing.
                rdoManagers.Enabled = rdoSaler.Enabled = rdoStoreMan.Enabled = rdoAccountingMan.Enabled = !value;
            }
        }

        /// <summary>
        /// Switches only the tree. The preset radios and the search box keep their own Enabled
        /// state.
        /// </summary>
        public bool Enabled { get { return treeView1.Enabled; } set { this.treeView1.Enabled = value; } }

        public ClassesNameEnum ClassesName { get; set; }

        #region event

        /// <summary>
        /// User checks land here. Code that checks nodes while the flag is false is not handled
        /// again, which keeps a cascade from re-entering itself.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!_bRaiseEvent) return;
            // Children first, then relations for the node itself. The children pass also refreshes
            // the ancestors.
            AfterCheck_CheckChilds(e.Node);
            // For a root or a module this returns at once, since only level-2 leaves have
            // relations; the relations of their leaves were already applied inside
            // AfterCheck_CheckChilds. For a leaf it applies the relation rows and the rule that
            // Update or Delete brings Select with it.
            AfterCheck_CheckRelations(e.Node);
            // Re-arms the flag even if a nested helper left it cleared.
            _bRaiseEvent = true;
        }
        /// <summary>
        /// Runs before any change of Checked, from a click or from code such as the cascade
        /// helpers, SetDefault, the presets and CreateTree. Setting e.Cancel keeps the old state,
        /// and AfterCheck is then not raised for that node.
        /// </summary>
        private void treeView1_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // In read-only mode every check change is refused, including changes made from code.
            e.Cancel = JustShow;
            // Nothing more to decide once read-only mode has cancelled the change.
            if (JustShow) return;

            // Only right leaves, at level 2, are filtered. Roots and modules can always change
            // state, but the leaves a cascade sets under them still pass through here one by one.
            if (e.Node.Level == 2)
            {
                // CreateTree puts every level-2 leaf under a MyTreeNodeForSetPermissionsClass
                // module. The as cast followed by .ClassesName relies on that, so a leaf under any
                // other node type would throw here.
                ClassesNameEnum _classesNameOfNode = (e.Node.Parent as MyTreeNodeForSetPermissionsClass).ClassesName;
                // A leaf without a Tag is not filtered.
                if (e.Node.Tag != null)
                {
                    // A Tag that is not a TreeNodeNature counts as None. That case falls to
                    // default and is allowed.
                    TreeNodeNature WhichNatureOfNode = e.Node.Tag is TreeNodeNature ? (TreeNodeNature)e.Node.Tag : TreeNodeNature.None;
                    // The rights that CheckUserPermission.CheckPermission returns for the leaf's
                    // module decide which rights may be changed here.
                    UserAllows userAllows = CheckUserPermission.CheckPermission(_classesNameOfNode);
                    // Each case reads only the flag of the leaf's own nature. The other three
                    // flags in userAllows play no part for that leaf, so a user allowed to insert
                    // but not delete on a module can change that module's Insert leaf and not its
                    // Delete leaf.
                    switch (WhichNatureOfNode)
                    {
                        case TreeNodeNature.Select:
                            // Cancel applies in both directions. A right missing from that result
                            // can neither be granted nor taken away in this tree, whether by a
                            // click or by code.
                            e.Cancel = !userAllows.AllowSelect;
                            break;
                        case TreeNodeNature.Insert:
                            e.Cancel = !userAllows.AllowInsert;
                            break;
                        case TreeNodeNature.Delete:
                            e.Cancel = !userAllows.AllowDelete;
                            break;
                        case TreeNodeNature.Update:
                            e.Cancel = !userAllows.AllowUpdate;
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Expands every level, so all right leaves become visible. Neither the search nor the
        /// presets depend on whether nodes are expanded.
        /// </summary>
        private void btnExpand_Click(object sender, EventArgs e)
        {
            this.treeView1.ExpandAll();
        }
        /// <summary>
        /// Collapses every level, the same state CreateTree leaves the tree in after a rebuild.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.treeView1.CollapseAll();
        }

        /// <summary>
        /// Managers preset. Unlike the other three presets, it uses no list and no SetDefault; it
        /// drives the roots' own AfterCheck cascade, so every module and leaf in the tree is
        /// covered, including any added to CreateTree later.
        /// </summary>
        private void rdoManagers_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the radio being unchecked and for the one being
            // checked. Only the newly checked one applies its preset.
            if (!this.rdoManagers.Checked) return;
            // Each root is cleared and then checked in turn, rather than clearing the whole tree
            // first as SetDefault does. Both assignments run the full AfterCheck handler, since
            // the handler and the helpers leave _bRaiseEvent true between user actions.
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                // Clearing first makes the next line a real change from false to true. The full
                // cascade then runs for each root even if it was already checked.
                this.treeView1.Nodes[i].Checked = false;
                // Checking a root cascades to all its modules and leaves, subject to the per-right
                // filter in BeforeCheck. The managers preset therefore grants everything the user
                // may grant.
                this.treeView1.Nodes[i].Checked = true;
            }
        }

        /// <summary>
        /// Seller preset. Builds the list of modules and rights and hands it to SetDefault, which
        /// clears the tree before applying it.
        /// </summary>
        private void rdoSaler_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this radio becomes checked; the radio being unchecked does nothing.
            if (!this.rdoSaler.Checked) return;
            // Entries only ever add checks, and so do the relation rows and the Select rule they
            // trigger, so the order of this list does not change the final tree.
            List<SetDefaultChecks> setDefault = new List<SetDefaultChecks>();
            // Each entry gives view, insert, delete and update in that order. For example, the
            // seller gets view only on Users and Cash, but all four rights on Customers and
            // SaleHeaderDoc.
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Users, true, false, false, false));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Bank_Branch, true, false, false, false));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Cash, true, false, false, false));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.CashDoc, true, false, false, false));
            // CreateTree builds CodeProperties from the update value alone, while this entry asks
            // only for view. SetDefault walks only the leaves a module actually holds, so a flag
            // with no matching leaf has no effect.
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.CodeProperties, true, false, false, false));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Courier, true, false, false, false));
            // From CustomerGroups on, most entries grant all four rights. SetDefault still passes
            // each leaf through BeforeCheck, so a right refused there stays unchecked even though
            // the preset lists it.
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.CustomerGroups, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Customers, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Supplier, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.DiscountTableOfCustomerGroup, true, false, false, false));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.EditGoodPriceValue, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GetCheque, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GetMoney, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GetOrder, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PayCheque, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PayMoney, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PayOrder, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Good, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodGroups, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodPropertyValue, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.MoreUseGoodsClass, true, true, true, true));
            // SaleHeaderDoc gets all four rights. Checking its Update or Delete leaf would also
            // check its Select leaf through AfterCheck_CheckRelations, and this entry checks
            // Select anyway.
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.SaleHeaderDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.SaleOrderDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.SaleReturnHeader, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.SaleSettings, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.SpecialMessage, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.TransferMoneyDoc, true, true, true, true));
            // SetDefault clears every root first, so checks from an earlier preset or from the
            // loaded rights do not survive the switch to this preset.
            SetDefault(setDefault);
        }

        /// <summary>
        /// Store preset, applied the same way through SetDefault.
        /// </summary>
        private void rdoStoreMan_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this radio becomes checked.
            if (!this.rdoStoreMan.Checked) return;
            // CreateTree passes only the show value for modules such as StoreEnterGoodHeaderDoc
            // and GoodCountReport, yet the entries below list all four rights for them. SetDefault
            // sets only the leaves a module holds, so the extra flags do nothing unless such
            // leaves exist.
            List<SetDefaultChecks> setDefault = new List<SetDefaultChecks>();
            // The store preset gives Bank_Branch, Cash and CashDoc view only, and all four rights
            // on the store, purchase and goods modules.
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Bank_Branch, true, false, false, false));
            // The three purchase documents get all four rights each. Granting Delete or Update on
            // them also checks their Select leaf, which the entries check anyway.
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.BuyHeaderDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.BuyOrderDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.BuyReturnHeader, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Cash, true, false, false, false));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.CashDoc, true, false, false, false));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Good, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodGroups, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodPropertyValue, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.EditGoodPriceValue, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PayCheque, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PayMoney, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PayOrder, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PropertyOfGroups, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.StokTaking, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Store, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.StoreEnterGoodHeaderDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.StoreExitGoodHeaderDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.StoreToStoreHeaderDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.StoreWasteHeaderDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Supplier, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.TransferMoneyDoc, true, true, true, true));
            // LabalingSettings sits under the GlobalSettings root. SetDefault searches every root
            // for each entry, so the module is found there without naming its root.
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.LabalingSettings, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodCountReport, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodWorkingReport, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodCardexReport, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodEnterExitGoodReport, true, true, true, true));
            SetDefault(setDefault);
        }

        private void rdoAccountingMan_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this radio becomes checked.
            if (!this.rdoAccountingMan.Checked) return;
            List<SetDefaultChecks> setDefault = new List<SetDefaultChecks>();
            // The accounting preset gives AccountYear view only, and all four rights on every
            // other listed module.
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.AccountYear, true, false, false, false));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Bank_Branch, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Customers, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Supplier, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Cash, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.CashDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Courier, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.CourierDocs, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GetCheque, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GetMoney, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GetOrder, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Moein, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.OutlayDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PayCheque, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PayMoney, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PayOrder, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.PayToCourier, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.TransferMoneyDoc, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodCountReport, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodWorkingReport, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodCardexReport, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GoodEnterExitGoodReport, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.DebtorNotice, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.CreditorNotice, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Outlays, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.Revenue, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.ProfitAndLoss, true, true, true, true));
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.TransferAccount, true, true, true, true));
            // GlobalSettings is the first module of its own root, so SetDefault finds it at index
            // 0 of that root.
            setDefault.Add(new SetDefaultChecks(ClassesNameEnum.GlobalSettings, true, true, true, true));
            SetDefault(setDefault);
        }

        /// <summary>
        /// Typing selects the first caption that contains the text, counted from the top of the
        /// tree, and records it as visited.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Overrides the designer value of true once the user starts typing in the search box.
            txtSearch.ChangeFocusOnEnter = false;
            // Any edit of the text starts the search over from the top of the tree.
            _foundNodes = new ArrayList();
            // Receives whether a match was found; this handler does not use it.
            bool b = false;
            // Re-arms the one-shot flag that the previous successful search cleared when it
            // selected a node.
            this._search = true;
            // Empty or whitespace-only text is not searched. The text itself is searched
            // untrimmed.
            if (treeView1.Nodes.Count > 0 && txtSearch.Text.Trim() != string.Empty)
                FindNodeByText(treeView1.Nodes, txtSearch.Text, ref b);
        }

        /// <summary>
        /// Example with two captions containing the text: typing selects the first and records it,
        /// the first Enter selects the second, the next Enter finds nothing new and empties the
        /// list, and the Enter after that selects the first again.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            bool b = false;
            // Without this reset FindNodeByText would return at once, since the last successful
            // search left the flag false.
            this._search = true;
            // Enter moves on to the next caption that has not been visited yet.
            if (treeView1.Nodes.Count > 0 && txtSearch.Text.Trim() != string.Empty && e.KeyCode == Keys.Return)
            {
                FindNodeByText(treeView1.Nodes, txtSearch.Text, ref b);
                // Nothing new was found, so the visited list is emptied and the next Enter starts
                // again from the first match.
                if (!b)
                    _foundNodes = new ArrayList();
            }
        }

        #endregion

        #region metod

        /// <summary>
        /// Replaces the current checks with a preset list of modules and rights.
        /// </summary>
        void SetDefault(List<SetDefaultChecks> setDefault)
        {
            // Unchecking each root cascades through AfterCheck to every module and leaf. Each
            // preset therefore starts from an empty tree.
            for (int p = 0; p < treeView1.Nodes.Count; p++) treeView1.Nodes[p].Checked = false;

            // Presets only grant rights. A right not listed, or listed as false, stays unchecked
            // after the clearing above. An entry whose module is not in the tree is skipped
            // without notice.
            foreach (SetDefaultChecks sdc in setDefault)
            {
                // Reset for every entry, so each entry scans the roots again from the first one.
                bool founed = false;
                // Nested scan in tree order over roots and then their modules. Since the first
                // match wins, the build order in CreateTree decides which module an entry changes.
                for (int i = 0; i < treeView1.Nodes.Count; i++)
                {
                    for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                    {
                        // Modules are addressed by index, so j is the module's position under root
                        // i, the same position CreateTree gave it.
                        MyTreeNodeForSetPermissionsClass myTreeNodeForSetPermissionsClass = treeView1.Nodes[i].Nodes[j] as MyTreeNodeForSetPermissionsClass;
                        // Level-1 nodes that are not MyTreeNodeForSetPermissionsClass are skipped
                        // instead of being cast; CreateTree adds none.
                        if (myTreeNodeForSetPermissionsClass != null)
                            if (myTreeNodeForSetPermissionsClass.ClassesName == sdc.ClassesName)
                            {
                                // Each leaf of the matching module is visited once and set only if
                                // its nature matches a flag that is on.
                                for (int j2 = 0; j2 < myTreeNodeForSetPermissionsClass.Nodes.Count; j2++)
                                {
                                    // Set inside the leaf loop, so a matching module with no
                                    // leaves does not count as found, and the search goes on to
                                    // later roots.
                                    founed = true;
                                    // The direct cast expects every leaf's Tag to hold a
                                    // TreeNodeNature. It has no fallback to None as the handlers
                                    // have.
                                    TreeNodeNature tnn = (TreeNodeNature)myTreeNodeForSetPermissionsClass.Nodes[j2].Tag;
                                    // Each check raises BeforeCheck and AfterCheck. Rights the
                                    // user lacks are refused, and an Update or Delete grant also
                                    // checks Select and applies the relation rows.
                                    if (tnn == TreeNodeNature.Select && sdc.Select) myTreeNodeForSetPermissionsClass.Nodes[j2].Checked = true;
                                    if (tnn == TreeNodeNature.Insert && sdc.Insert) myTreeNodeForSetPermissionsClass.Nodes[j2].Checked = true;
                                    if (tnn == TreeNodeNature.Delete && sdc.Delete) myTreeNodeForSetPermissionsClass.Nodes[j2].Checked = true;
                                    if (tnn == TreeNodeNature.Update && sdc.Update) myTreeNodeForSetPermissionsClass.Nodes[j2].Checked = true;
                                }
                                // Only the first module with this ClassesName is changed.
                                break;
                            }
                    }
                    // Stops scanning roots once the entry has been applied.
                    if (founed) break;
                }
            }
        }

        /// <summary>
        /// Entry point for choosing the group. Calling it with justSet true after editing lets a
        /// following Save write the current checks to a different group.
        /// </summary>
        public void UserGroupID(Guid groupID, bool justSet)
        {
            // Save always writes to this group.
            _userGroupID = groupID;
            // With justSet the current tree is left as it is, and only the group it will be saved
            // to changes.
            if (!justSet)
            {
                // Loads the group's stored rights and rebuilds the whole tree from them. Any
                // unsaved changes are discarded.
                DataTable dt = ValvoTo.Classes.Users.Permissions.GetUsersGroupPermissions(_userGroupID);
                // A null or empty table gives an all-unchecked tree, since GetPermissions treats
                // both as no rights.
                CreateTree(dt);
            }
        }

        /// <summary>
        /// Relation rows say which rights on other modules a given right brings with it.
        /// </summary>
        private DataTable _relationTable;
        /// <summary>
        /// Built on first use, when GetRelations asks for it, not in the constructor.
        /// </summary>
        private DataTable RelationTable
        {
            get
            {
                // Rebuilt when missing or empty. Any rows added to the table from outside this
                // getter are lost if the table is ever found empty.
                if (_relationTable == null || _relationTable.Rows.Count == 0)
                {
                    // The columns are added without a type, so every value is stored as a string.
                    // Ints become text such as "5", and bools become "True" or "False". That is
                    // why the lookups quote their numbers and why every read goes through
                    // TryParse. Columns are accessed by name, so their order here does not matter.
                    _relationTable = new DataTable();
                    _relationTable.Columns.Add(RelationColumnName.Child.ToString());
                    _relationTable.Columns.Add(RelationColumnName.WhichNature.ToString());
                    _relationTable.Columns.Add(RelationColumnName.Parent.ToString());
                    _relationTable.Columns.Add(RelationColumnName.Insert.ToString());
                    _relationTable.Columns.Add(RelationColumnName.Select.ToString());
                    _relationTable.Columns.Add(RelationColumnName.Delete.ToString());
                    _relationTable.Columns.Add(RelationColumnName.Update.ToString());
                    #region Manage can set users and able set self
                    // Worked example. Checking the Insert leaf under UserGroups makes GetRelations
                    // check the Select, Insert, Delete and Update leaves of the Permission module,
                    // whichever of them exist. It then runs the relation lookup again for each of
                    // those rights on Permission. No row has Permission as child, so the chain
                    // stops there.
                    this.AddRowInRelationTable(ClassesNameEnum.UserGroups, TreeNodeNature.Insert, ClassesNameEnum.Permission, true, true, true, true);
                    #endregion
                }
                // The same instance is returned on every call until it is found empty.
                return _relationTable;
            }
        }

        /// <summary>
        ///  After Check Childs
        /// </summary>
        private void AfterCheck_CheckChilds(TreeNode treeNode)
        {
            // Cleared so the assignments below do not re-enter the AfterCheck handler. They still
            // pass through BeforeCheck.
            _bRaiseEvent = false;
            // Example: unchecking the Cash root sets Cash_Cash, Cash_CashDoc and Cash_CashReports
            // and every leaf under them to false, one node at a time, each through BeforeCheck.
            foreach (TreeNode tn in treeNode.Nodes)
            {
                // Copies the node's state two levels down. That covers a root's modules and their
                // right leaves, the full depth of this tree. For a leaf the loop does nothing.
                tn.Checked = treeNode.Checked;
                // Only grants trigger relation rows. Unchecking never removes rights from related
                // modules.
                if (tn.Checked)
                    AfterCheck_CheckRelations(tn);
                foreach (TreeNode tn2 in tn.Nodes)
                {
                    // Takes the starting node's state directly rather than tn's; the two are equal
                    // unless read-only mode refused tn.
                    tn2.Checked = treeNode.Checked;
                    // Checked is read back after the assignment, so a leaf that BeforeCheck
                    // refused stays unchecked and its relations are not applied.
                    if (tn2.Checked)
                        AfterCheck_CheckRelations(tn2);
                }
            }

            // Run on the node itself, so its parent and grandparent reflect the new state.
            AfterCheck_CheckParents(treeNode);
            // Restores the flag for the next user action; AfterCheck_CheckParents above has
            // already set it true as well.
            _bRaiseEvent = true;
        }

        /// <summary>
        /// After Check Parents
        /// </summary>
        private void AfterCheck_CheckParents(TreeNode treeNode)
        {
            // Cleared so that setting the parent and grandparent below does not run their
            // AfterCheck cascade, which would push the new state back down onto every sibling.
            _bRaiseEvent = false;
            // Roots have no ancestors to refresh.
            if (treeNode.Level > 0)
            {
                // Despite its name, this is true when any child is checked. For example, a module
                // with Select checked and Insert unchecked is shown checked. A module whose leaves
                // are all unchecked becomes unchecked.
                bool allChecked = false;
                // Always true past the Level check, since a node above level 0 has a parent.
                if (treeNode.Parent != null)
                {
                    // Example: unchecking the last checked leaf of Cash_Cash makes that module
                    // unchecked, and the Cash root then stays checked only if Cash_CashDoc or
                    // Cash_CashReports is still checked.
                    foreach (TreeNode tn in treeNode.Parent.Nodes)
                    {
                        if (tn.Checked)
                        {
                            allChecked = true;
                            break;
                        }
                    }
                    // Setting a module or a root goes through BeforeCheck, which filters only
                    // level-2 leaves, so outside read-only mode this assignment always takes
                    // effect.
                    treeNode.Parent.Checked = allChecked;
                    // The tree has three levels, so the grandparent is the last ancestor that
                    // needs updating.
                    if (treeNode.Parent.Parent != null)
                    {
                        allChecked = false;
                        foreach (TreeNode tn in treeNode.Parent.Parent.Nodes)
                        {
                            if (tn.Checked)
                            {
                                allChecked = true;
                                break;
                            }
                        }
                        treeNode.Parent.Parent.Checked = allChecked;
                    }
                }
            }
            // Leaves the flag set on return, also when called from inside another cascade.
            _bRaiseEvent = true;
        }

        /// <summary>
        /// After Check Relations
        /// </summary>
        private void AfterCheck_CheckRelations(TreeNode treeNode)
        {
            // Stays None for a leaf whose Tag is not a TreeNodeNature. Such a leaf matches no
            // relation row and does not trigger the Select rule.
            TreeNodeNature treeNodeNature = TreeNodeNature.None;
            // Relations exist only between rights, so only level-2 leaves take part. Roots and
            // modules return here.
            if (treeNode.Level == 2)
                treeNodeNature = treeNode.Tag is TreeNodeNature ? (TreeNodeNature)treeNode.Tag : TreeNodeNature.None;
            else
                return;
            // Without a MyTreeNodeForSetPermissionsClass parent there is no module name to look
            // up, and nothing happens.
            MyTreeNodeForSetPermissionsClass ptn = treeNode.Parent as MyTreeNodeForSetPermissionsClass;
            if (ptn != null)
            {
                // Relation rows are applied only when the right is granted.
                if (treeNode.Checked)
                    GetRelations(ptn.ClassesName, treeNodeNature);
                // The same value as treeNodeNature above, read again from the Tag.
                TreeNodeNature tnn = treeNode.Tag is TreeNodeNature ? (TreeNodeNature)treeNode.Tag : TreeNodeNature.None;
                // Update or Delete implies view. Granting either one also checks the Select leaf
                // of the same module.
                if (tnn == TreeNodeNature.Update || tnn == TreeNodeNature.Delete)
                {
                    // Example: granting Delete on Customers_Customers checks that module's Select
                    // leaf if it was off, then looks up relation rows for Customers with Select.
                    // The single row in RelationTable belongs to UserGroups, so none match.
                    if (treeNode.Checked)
                    {
                        // Scans the leaf's siblings, that is, the other rights of the same module.
                        foreach (TreeNode tn in treeNode.Parent.Nodes)
                        {
                            TreeNodeNature t = tn.Tag is TreeNodeNature ? (TreeNodeNature)tn.Tag : TreeNodeNature.None;
                            if (t == TreeNodeNature.Select)
                            {
                                // An already checked Select leaf is left alone and the scan goes
                                // on; with one Select leaf per module the scan then simply ends.
                                if (!tn.Checked)
                                {
                                    // The Select leaf is checked with the handler suppressed. Its
                                    // relation rows are applied directly on the next line instead.
                                    _bRaiseEvent = false;
                                    // Still goes through BeforeCheck, so a Select right the user
                                    // may not change stays as it was. The relation lookup on the
                                    // next line runs either way.
                                    tn.Checked = true;
                                    GetRelations(ptn.ClassesName, TreeNodeNature.Select);
                                    _bRaiseEvent = true;
                                    // Only one Select leaf per module is expected; the first
                                    // unchecked one ends the search.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from a permissions table. The order of modules here sets the
        /// display order and decides which module SetDefault changes first for a given ClassesName.
        /// </summary>
        private void CreateTree(DataTable dt)
        {
            // The finally block restores visibility and JustShow however the build ends. There is
            // no catch, so an exception still reaches the caller.
            try
            {
                rdoManagers.Checked = rdoSaler.Checked = rdoStoreMan.Checked = this.rdoAccountingMan.Checked;
                // Sets the same Enabled state that the JustShow assignments below and in the
                // finally block set again through the property.
                if (JustShow)
                    rdoSaler.Enabled = rdoStoreMan.Enabled = rdoAccountingMan.Enabled = rdoManagers.Enabled = false;
                else
                    rdoSaler.Enabled = rdoStoreMan.Enabled = rdoAccountingMan.Enabled = rdoManagers.Enabled = true;

                #region Tree
                // Holds the caller's JustShow value while it is forced off for the rebuild. Only
                // the finally block reads it back.
                _js = JustShow;
                // Hidden while well over a hundred nodes are added and checked one by one. The
                // finally block shows it again on every path, including a failed build.
                this.treeView1.Visible = false;
                // BeforeCheck cancels every check change while JustShow is true, and that includes
                // changes made from code. Read-only mode is therefore lifted for the whole
                // rebuild, or none of the loaded rights and parent states could be applied. The
                // finally block restores the saved value even if building throws.
                JustShow = false;
                #region "Root": Users
                // Both strings are shared by every block and overwritten by each
                // GetPersianNameOfClassesName call through ref, so a caption always comes from the
                // most recent lookup.
                string title = string.Empty, description = string.Empty;
                // Removes every earlier node. Nodes from an earlier build may still sit in
                // _foundNodes, but the search compares by identity, so they never match the new
                // nodes.
                treeView1.Nodes.Clear();
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Users, ref title, ref description);
                // Roots are keyed by the enum name and labelled with the description, while
                // modules are labelled with the title. The root's second lookup, for UserGroups,
                // overwrites title, so the first module under Users gets the UserGroups title.
                TreeNode rootTreeNode = treeView1.Nodes.Add(ClassesNameEnum.Users.ToString(), description);
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.UserGroups, ref title, ref description);
                // Reused by every block; each GetPermissions call overwrites all four.
                bool allowShow, allowInsert, allowDelete, allowUpdate;
                GetPermissions(dt, ClassesNameEnum.UserGroups, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // The arguments after the enum are the show, insert, delete and update values, in
                // the order of GetPermissions' outs. Later blocks pass null in some of these
                // positions.
                rootTreeNode.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Users_UserGroups", title, ClassesNameEnum.UserGroups, allowShow, allowInsert, allowDelete, allowUpdate));
                // Syncs only when the module just added got at least one leaf, so Nodes[0] below
                // always exists. The same guard and index rule repeat for every module in this
                // method.
                if (rootTreeNode.Nodes.Count > 0 && rootTreeNode.Nodes[rootTreeNode.Nodes.Count - 1].Nodes.Count > 0)
                {
                    // Each new module already carries the loaded rights on its leaves. Running the
                    // cascade on its first leaf changes no children, because a leaf has none. What
                    // it does is bring the module and root checkboxes in line with those leaves.
                    // The fixed index must equal the position of the module just added, which is
                    // the same as Count - 1 in the guard above. Inserting, removing or moving a
                    // module block means renumbering the index in every later block of the same
                    // root.
                    AfterCheck_CheckChilds(rootTreeNode.Nodes[0].Nodes[0]);
                }

                // Users is looked up again so that the Users_Users module gets the Users title
                // rather than the UserGroups title still held from above.
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Users, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.Users, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Users_Users", title, ClassesNameEnum.Users, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode.Nodes.Count > 0 && rootTreeNode.Nodes[rootTreeNode.Nodes.Count - 1].Nodes.Count > 0)
                {
                    // Index 1 is Users_Users, the second module under this root.
                    AfterCheck_CheckChilds(rootTreeNode.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Permission, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.Permission, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Permission gets only the show and update values; insert and delete are passed as
                // null. The one relation row, for UserGroups Insert, grants rights on this module.
                rootTreeNode.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Users_Permission", title, ClassesNameEnum.Permission, allowShow, null, null, allowUpdate));
                if (rootTreeNode.Nodes.Count > 0 && rootTreeNode.Nodes[rootTreeNode.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode.Nodes[2].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.UserInOutReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.UserInOutReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // UserInOutReport gets only the show value.
                rootTreeNode.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Users_UserInOutReport", title, ClassesNameEnum.UserInOutReport, allowShow, null, null, null));
                if (rootTreeNode.Nodes.Count > 0 && rootTreeNode.Nodes[rootTreeNode.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode.Nodes[3].Nodes[0]);
                }
                #endregion
                #region "Root": Cash
                // For Cash one lookup serves both the root caption, from description, and the
                // first module's title, since no second lookup comes in between.
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Cash, ref title, ref description);
                TreeNode rootTreeNode1 = treeView1.Nodes.Add(ClassesNameEnum.Cash.ToString(), description);

                GetPermissions(dt, ClassesNameEnum.Cash, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Cash gets all four values. The seller and store presets grant it view only, the
                // accounting preset all four.
                rootTreeNode1.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Cash_Cash", title, ClassesNameEnum.Cash, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode1.Nodes.Count > 0 && rootTreeNode1.Nodes[rootTreeNode1.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode1.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.CashDoc, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.CashDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Only the show value is passed for CashDoc, while the accounting preset lists all
                // four rights for it; SetDefault sets only the leaves the module holds.
                rootTreeNode1.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Cash_CashDoc", title, ClassesNameEnum.CashDoc, allowShow, null, null, null));
                if (rootTreeNode1.Nodes.Count > 0 && rootTreeNode1.Nodes[rootTreeNode1.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode1.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.CashReports, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.CashReports, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode1.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Cash_CashReports", title, ClassesNameEnum.CashReports, allowShow, null, null, null));
                if (rootTreeNode1.Nodes.Count > 0 && rootTreeNode1.Nodes[rootTreeNode1.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode1.Nodes[2].Nodes[0]);
                }

                #endregion

                #region "Root": BankBranch
                // The Bank_Branch root and its first module follow the Cash pattern: one lookup
                // labels both.
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Bank_Branch, ref title, ref description);
                TreeNode rootTreeNode2 = treeView1.Nodes.Add(ClassesNameEnum.Bank_Branch.ToString(), description);

                GetPermissions(dt, ClassesNameEnum.Bank_Branch, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // The Name Bank_Branch_Bank_Branch gives Save leaf keys such as
                // Bank_Branch_Bank_BranchAllowSelect.
                rootTreeNode2.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Bank_Branch_Bank_Branch", title, ClassesNameEnum.Bank_Branch, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode2.Nodes.Count > 0 && rootTreeNode2.Nodes[rootTreeNode2.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode2.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.BranchReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.BranchReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode2.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Bank_Branch_BranchReport", title, ClassesNameEnum.BranchReport, allowShow, null, null, null));
                if (rootTreeNode2.Nodes.Count > 0 && rootTreeNode2.Nodes[rootTreeNode2.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode2.Nodes[1].Nodes[0]);
                }
                #endregion

                #region "Root": Customers
                // This root is keyed CustomerGroups, not Customers, and takes its caption from the
                // CustomerGroups description. It holds CustomerGroups at index 0 and Customers at
                // index 1.
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.CustomerGroups, ref title, ref description);
                TreeNode rootTreeNode3 = treeView1.Nodes.Add(ClassesNameEnum.CustomerGroups.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.CustomerGroups, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode3.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Customers_CustomerGroups", title, ClassesNameEnum.CustomerGroups, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode3.Nodes.Count > 0 && rootTreeNode3.Nodes[rootTreeNode3.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode3.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Customers, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.Customers, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Customers gets all four values; the seller and accounting presets both grant all
                // four.
                rootTreeNode3.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Customers_Customers", title, ClassesNameEnum.Customers, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode3.Nodes.Count > 0 && rootTreeNode3.Nodes[rootTreeNode3.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode3.Nodes[1].Nodes[0]);
                }
                #endregion

                #region "Root": Supplier
                // The Supplier root holds Supplier, RefrenceGoodToSupplier and
                // ReportSaleBySupplier at indices 0 to 2.
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Supplier, ref title, ref description);
                TreeNode rootTreeNode4 = treeView1.Nodes.Add(ClassesNameEnum.Supplier.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.Supplier, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Supplier gets all four values and appears with full rights in all three list
                // presets.
                rootTreeNode4.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Supplier_Supplier", title, ClassesNameEnum.Supplier, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode4.Nodes.Count > 0 && rootTreeNode4.Nodes[rootTreeNode4.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode4.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.RefrenceGoodToSupplier, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.RefrenceGoodToSupplier, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Only the update value is passed; show, insert and delete are null.
                rootTreeNode4.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Supplier_RefrenceGoodToSupplier", title, ClassesNameEnum.RefrenceGoodToSupplier, null, null, null, allowUpdate));
                if (rootTreeNode4.Nodes.Count > 0 && rootTreeNode4.Nodes[rootTreeNode4.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode4.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.ReportSaleBySupplier, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.ReportSaleBySupplier, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode4.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Supplier_ReportSaleBySupplier", title, ClassesNameEnum.ReportSaleBySupplier, allowShow, null, null, null));
                if (rootTreeNode4.Nodes.Count > 0 && rootTreeNode4.Nodes[rootTreeNode4.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode4.Nodes[2].Nodes[0]);
                }

                // Opens a separate root rather than adding under Supplier, so its module sits at
                // index 0 of this root.
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.CSCardexReport, ref title, ref description);
                TreeNode rootTreeNode5 = treeView1.Nodes.Add(ClassesNameEnum.CSCardexReport.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.CSCardexReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode5.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Supplier_CSCardexReport", title, ClassesNameEnum.CSCardexReport, allowShow, null, null, null));
                if (rootTreeNode5.Nodes.Count > 0 && rootTreeNode5.Nodes[rootTreeNode5.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode5.Nodes[0].Nodes[0]);
                }

                // Another separate root with a single module at index 0.
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.MergCS, ref title, ref description);
                TreeNode rootTreeNode6 = treeView1.Nodes.Add(ClassesNameEnum.MergCS.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.MergCS, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // The module Name begins with Customers_ although it sits under the MergCS root.
                // Save builds leaf keys from this Name alone, so only the module's own leaves must
                // match it.
                rootTreeNode6.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Customers_MergCS", title, ClassesNameEnum.MergCS, null, null, null, allowUpdate));
                if (rootTreeNode6.Nodes.Count > 0 && rootTreeNode6.Nodes[rootTreeNode6.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode6.Nodes[0].Nodes[0]);
                }
                #endregion

                #region "Root": DiscountTable
                // The discount root is keyed by DiscountTableOfCustomerGroup and holds five
                // modules, indices 0 to 4, each built from the update value alone.
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.DiscountTableOfCustomerGroup, ref title, ref description);
                TreeNode rootTreeNode7 = treeView1.Nodes.Add(ClassesNameEnum.DiscountTableOfCustomerGroup.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.DiscountTableOfCustomerGroup, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode7.Nodes.Add(new MyTreeNodeForSetPermissionsClass("DiscountTable_DiscountTableOfCustomerGroup", title, ClassesNameEnum.DiscountTableOfCustomerGroup, null, null, null, allowUpdate));
                if (rootTreeNode7.Nodes.Count > 0 && rootTreeNode7.Nodes[rootTreeNode7.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode7.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.DiscountTableOfGoodGroup, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.DiscountTableOfGoodGroup, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode7.Nodes.Add(new MyTreeNodeForSetPermissionsClass("DiscountTable_DiscountTableOfGoodGroup", title, ClassesNameEnum.DiscountTableOfGoodGroup, null, null, null, allowUpdate));
                if (rootTreeNode7.Nodes.Count > 0 && rootTreeNode7.Nodes[rootTreeNode7.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode7.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.DiscountTableOfSaleInvoice, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.DiscountTableOfSaleInvoice, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode7.Nodes.Add(new MyTreeNodeForSetPermissionsClass("DiscountTable_DiscountTableOfSaleInvoice", title, ClassesNameEnum.DiscountTableOfSaleInvoice, null, null, null, allowUpdate));
                if (rootTreeNode7.Nodes.Count > 0 && rootTreeNode7.Nodes[rootTreeNode7.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode7.Nodes[2].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.CartDiscount, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.CartDiscount, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode7.Nodes.Add(new MyTreeNodeForSetPermissionsClass("DiscountTable_CartDiscount", title, ClassesNameEnum.CartDiscount, null, null, null, allowUpdate));
                if (rootTreeNode7.Nodes.Count > 0 && rootTreeNode7.Nodes[rootTreeNode7.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode7.Nodes[3].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.DiscountTableSettings, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.DiscountTableSettings, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode7.Nodes.Add(new MyTreeNodeForSetPermissionsClass("DiscountTable_DiscountTableSettings", title, ClassesNameEnum.DiscountTableSettings, null, null, null, allowUpdate));
                if (rootTreeNode7.Nodes.Count > 0 && rootTreeNode7.Nodes[rootTreeNode7.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode7.Nodes[4].Nodes[0]);
                }
                #endregion

                #region "Root": Courier
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Courier, ref title, ref description);
                // Courier and PayToCourier share this root at indices 0 and 1.
                TreeNode rootTreeNode8 = treeView1.Nodes.Add(ClassesNameEnum.Courier.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.Courier, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Courier gets all four values; the seller preset grants it view only and the
                // accounting preset all four.
                rootTreeNode8.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Courier_Courier", title, ClassesNameEnum.Courier, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode8.Nodes.Count > 0 && rootTreeNode8.Nodes[rootTreeNode8.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode8.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PayToCourier, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PayToCourier, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // PayToCourier gets show and insert only; delete and update are null.
                rootTreeNode8.Nodes.Add(new MyTreeNodeForSetPermissionsClass("PayToCourier_PayToCourier", title, ClassesNameEnum.PayToCourier, allowShow, allowInsert, null, null));
                if (rootTreeNode8.Nodes.Count > 0 && rootTreeNode8.Nodes[rootTreeNode8.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode8.Nodes[1].Nodes[0]);
                }
                #endregion

                #region "Root": Personnel
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Personnel, ref title, ref description);
                // The Personnel root holds seven modules, indices 0 to 6. Personnel gets all four
                // values, PersonnelGoodGroups and PersonnelGoods update only, PersonnelInOut and
                // PayToPersonnel show and insert, and the two reports show only.
                TreeNode rootTreeNode9 = treeView1.Nodes.Add(ClassesNameEnum.Personnel.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.Personnel, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // No list preset mentions Personnel, so only the managers preset or a manual check
                // can grant it.
                rootTreeNode9.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Personnel_Personnel", title, ClassesNameEnum.Personnel, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode9.Nodes.Count > 0 && rootTreeNode9.Nodes[rootTreeNode9.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode9.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PersonnelGoodGroups, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PersonnelGoodGroups, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode9.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Personnel_GoodGroupPersonnel", title, ClassesNameEnum.PersonnelGoodGroups, null, null, null, allowUpdate));
                if (rootTreeNode9.Nodes.Count > 0 && rootTreeNode9.Nodes[rootTreeNode9.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode9.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PersonnelGoods, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PersonnelGoods, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode9.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Personnel_GoodPersonnel", title, ClassesNameEnum.PersonnelGoods, null, null, null, allowUpdate));
                if (rootTreeNode9.Nodes.Count > 0 && rootTreeNode9.Nodes[rootTreeNode9.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode9.Nodes[2].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PersonnelInOut, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PersonnelInOut, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode9.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Personnel_PersonnelInOut", title, ClassesNameEnum.PersonnelInOut, allowShow, allowInsert, null, null));
                if (rootTreeNode9.Nodes.Count > 0 && rootTreeNode9.Nodes[rootTreeNode9.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode9.Nodes[3].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PersonnelInOutReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PersonnelInOutReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode9.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Personnel_PersonnelInOutReport", title, ClassesNameEnum.PersonnelInOutReport, allowShow, null, null, null));
                if (rootTreeNode9.Nodes.Count > 0 && rootTreeNode9.Nodes[rootTreeNode9.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode9.Nodes[4].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PersonnelSaleReports, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PersonnelSaleReports, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode9.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Personnel_PersonnelSaleReports", title, ClassesNameEnum.PersonnelSaleReports, allowShow, null, null, null));
                if (rootTreeNode9.Nodes.Count > 0 && rootTreeNode9.Nodes[rootTreeNode9.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode9.Nodes[5].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PayToPersonnel, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PayToPersonnel, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode9.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Personnel_PayToPersonnel", title, ClassesNameEnum.PayToPersonnel, allowShow, allowInsert, null, null));
                if (rootTreeNode9.Nodes.Count > 0 && rootTreeNode9.Nodes[rootTreeNode9.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode9.Nodes[6].Nodes[0]);
                }
                #endregion

                #region "Root": Good
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Good, ref title, ref description);
                // The Good root takes its caption from the Good description, and the GoodGroups
                // lookup right after overwrites title, so the first module is titled GoodGroups.
                TreeNode rootTreeNode11 = treeView1.Nodes.Add(ClassesNameEnum.Good.ToString(), description);
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GoodGroups, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GoodGroups, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // GoodGroups gets all four values, and the seller and store presets both grant all
                // four.
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Goods_GoodsGroups", title, ClassesNameEnum.GoodGroups, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.DragGoodGroup, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.DragGoodGroup, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // DragGoodGroup is built from the update value alone.
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Goods_DragGoodGroup", title, ClassesNameEnum.DragGoodGroup, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PropertyOfGroups, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PropertyOfGroups, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // PropertyOfGroups gets all four values; of the list presets only the store preset
                // names it.
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Goods_PropertOfGroups", title, ClassesNameEnum.PropertyOfGroups, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[2].Nodes[0]);
                }

                // Good is looked up again because title has been overwritten by three lookups
                // since the root was created.
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Good, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.Good, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Goods_Goods", title, ClassesNameEnum.Good, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    // Index 3: GoodGroups, DragGoodGroup and PropertyOfGroups come first.
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[3].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GoodPropertyValue, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GoodPropertyValue, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // GoodPropertyValue is built from the update value alone, while the seller and
                // store presets list all four rights for it.
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Goods_GoodPropertyValue", title, ClassesNameEnum.GoodPropertyValue, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[4].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.EditGoodPriceValue, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.EditGoodPriceValue, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Goods_EditGoodPriceValue", title, ClassesNameEnum.EditGoodPriceValue, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[5].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.MoreUseGoodsClass, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.MoreUseGoodsClass, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_MoreUseGoodsClass", title, ClassesNameEnum.MoreUseGoodsClass, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[6].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.CodeProperties, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.CodeProperties, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_CodeProperties", title, ClassesNameEnum.CodeProperties, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[7].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PriceProperties, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PriceProperties, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_PriceProperties", title, ClassesNameEnum.PriceProperties, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[8].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.EditGoodCountAdd, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.EditGoodCountAdd, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_EditGoodCount", title, ClassesNameEnum.EditGoodCountAdd, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[9].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.EditGoodCountRemove, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.EditGoodCountRemove, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Shares its Name with the module above. Save resolves leaf keys only within each
                // module's own children, so the two are kept apart there.
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_EditGoodCount", title, ClassesNameEnum.EditGoodCountRemove, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    // Index 10 is EditGoodCountRemove, right after EditGoodCountAdd at index 9.
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[10].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GoodCountReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GoodCountReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // GoodCountReport gets only the show value; the store and accounting presets list
                // all four rights, of which only leaves the module holds can be set.
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_GoodCountReport", title, ClassesNameEnum.GoodCountReport, allowShow, null, null, null));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[11].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GoodAccountReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GoodAccountReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_GoodAccountReport", title, ClassesNameEnum.GoodAccountReport, allowShow, null, null, null));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[12].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GoodWorkingReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GoodWorkingReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_GoodWorkingReport", title, ClassesNameEnum.GoodWorkingReport, allowShow, null, null, null));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[13].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GoodCardexReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GoodCardexReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_GoodCardexReport", title, ClassesNameEnum.GoodCardexReport, allowShow, null, null, null));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[14].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GoodEnterExitGoodReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GoodEnterExitGoodReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_GoodEnterExitGoodReport", title, ClassesNameEnum.GoodEnterExitGoodReport, allowShow, null, null, null));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[15].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GoodStagnantReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GoodStagnantReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_GoodStagnantReport", title, ClassesNameEnum.GoodStagnantReport, allowShow, null, null, null));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[16].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.BOM, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.BOM, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // BOM gets all four values, unlike the report modules before it.
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_BOM", title, ClassesNameEnum.BOM, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[17].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.DeclarationBOMGood, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.DeclarationBOMGood, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // DeclarationBOMGood gets only the insert value.
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_DeclarationBOMGood", title, ClassesNameEnum.DeclarationBOMGood, null, allowInsert, null, null));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[18].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.UniqueGoodByProps, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.UniqueGoodByProps, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // UniqueGoodByProps, PriceList and GiftList below are each built from the update
                // value alone.
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_UniqueGoodByProps", title, ClassesNameEnum.UniqueGoodByProps, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[19].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PriceList, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PriceList, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_PriceList", title, ClassesNameEnum.PriceList, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[20].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GiftList, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GiftList, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode11.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Good_GiftList", title, ClassesNameEnum.GiftList, null, null, null, allowUpdate));
                if (rootTreeNode11.Nodes.Count > 0 && rootTreeNode11.Nodes[rootTreeNode11.Nodes.Count - 1].Nodes.Count > 0)
                {
                    // Index 21 is the last of the 22 modules under the Good root.
                    AfterCheck_CheckChilds(rootTreeNode11.Nodes[21].Nodes[0]);
                }

                #endregion

                #region "Root": BuyHeaderDoc
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.BuyHeaderDoc, ref title, ref description);
                // The purchase root holds three documents. BuyOrderDoc gets all four values,
                // BuyHeaderDoc show and insert, and BuyReturnHeader everything but update.
                TreeNode rootTreeNode12 = treeView1.Nodes.Add(ClassesNameEnum.BuyHeaderDoc.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.BuyHeaderDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode12.Nodes.Add(new MyTreeNodeForSetPermissionsClass("BuyDocs_BuyHeaderDoc", title, ClassesNameEnum.BuyHeaderDoc, allowShow, allowInsert, null, null));
                if (rootTreeNode12.Nodes.Count > 0 && rootTreeNode12.Nodes[rootTreeNode12.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode12.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.BuyOrderDoc, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.BuyOrderDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode12.Nodes.Add(new MyTreeNodeForSetPermissionsClass("BuyDocs_BuyOrderHeaderDoc", title, ClassesNameEnum.BuyOrderDoc, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode12.Nodes.Count > 0 && rootTreeNode12.Nodes[rootTreeNode12.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode12.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.BuyReturnHeader, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.BuyReturnHeader, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode12.Nodes.Add(new MyTreeNodeForSetPermissionsClass("BuyDocs_BuyReturnHeader", title, ClassesNameEnum.BuyReturnHeader, allowShow, allowInsert, allowDelete, null));
                if (rootTreeNode12.Nodes.Count > 0 && rootTreeNode12.Nodes[rootTreeNode12.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode12.Nodes[2].Nodes[0]);
                }
                #endregion

                #region "Root": SaleHeaderDoc
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SaleHeaderDoc, ref title, ref description);
                // The sale root holds fifteen modules, indices 0 to 14. From index 9 on, each
                // module's first leaf gets a fixed caption after the sync.
                TreeNode rootTreeNode13 = treeView1.Nodes.Add(ClassesNameEnum.SaleHeaderDoc.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.SaleHeaderDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // SaleHeaderDoc and SaleOrderDoc get all four values; SaleReturnHeader gets no
                // update value.
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_SaleHeaderDoc", title, ClassesNameEnum.SaleHeaderDoc, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SaleOrderDoc, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SaleOrderDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_SaleOrderHeaderDoc", title, ClassesNameEnum.SaleOrderDoc, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SaleReturnHeader, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SaleReturnHeader, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_SaleReturnHeader", title, ClassesNameEnum.SaleReturnHeader, allowShow, allowInsert, allowDelete, null));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[2].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SpecialMessage, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SpecialMessage, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // SpecialMessage gets insert, delete and update but a null show value. The seller
                // preset still lists view for it, which SetDefault can set only if the module
                // holds a Select leaf.
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SpecialMessage_SpecialMessage", title, ClassesNameEnum.SpecialMessage, null, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[3].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GoodByGroupAndGoodReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GoodByGroupAndGoodReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // GoodByGroupAndGoodReport, SaleGoodReport, ShowAVGBuyInSaleDoc and
                // SelectStoreInSaleDoc are each built from the show value alone.
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_GoodByGroupAndGoodReport", title, ClassesNameEnum.GoodByGroupAndGoodReport, allowShow, null, null, null));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[4].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SaleGoodReport, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SaleGoodReport, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_SaleGoodReport", title, ClassesNameEnum.SaleGoodReport, allowShow, null, null, null));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[5].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.ShowAVGBuyInSaleDoc, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.ShowAVGBuyInSaleDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_ShowAVGBuyInSaleDoc", title, ClassesNameEnum.ShowAVGBuyInSaleDoc, allowShow, null, null, null));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[6].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SelectStoreInSaleDoc, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SelectStoreInSaleDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_SelectStoreInSaleDoc", title, ClassesNameEnum.SelectStoreInSaleDoc, allowShow, null, null, null));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[7].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SaleDescription, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SaleDescription, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // SaleDescription also gets a null show value, with insert, delete and update
                // passed.
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_SaleDescription", title, ClassesNameEnum.SaleDescription, null, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[8].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.DeleteGoodFromSaleInvoice, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.DeleteGoodFromSaleInvoice, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_DeleteGoodFromSaleInvoice", title, ClassesNameEnum.DeleteGoodFromSaleInvoice, null, null, null, allowUpdate));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[9].Nodes[0]);
                    // Runs after the sync, so the fixed caption replaces the one the leaf was
                    // built with. Save looks leaves up by Name, and SetDefault and the relation
                    // code go by Tag, so only the displayed and searchable text changes. The index
                    // must match this module's position under the root, here 9.
                    rootTreeNode13.Nodes[9].Nodes[0].Text = "فعال";
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SaveWithoutPrint, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SaveWithoutPrint, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // SaveWithoutPrint and SaleDiscount after it are built from the update value
                // alone.
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_SaveWithoutPrint", title, ClassesNameEnum.SaveWithoutPrint, null, null, null, allowUpdate));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[10].Nodes[0]);
                    // Caption override as above. The index must stay equal to this module's
                    // position, here 10.
                    rootTreeNode13.Nodes[10].Nodes[0].Text = "مجاز";
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SaleDiscount, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SaleDiscount, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_SaleDiscount", title, ClassesNameEnum.SaleDiscount, null, null, null, allowUpdate));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[11].Nodes[0]);
                    // Caption override. The index must stay 11 while SaleDiscount is the twelfth
                    // module under this root.
                    rootTreeNode13.Nodes[11].Nodes[0].Text = "مجاز";
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SelectCashInSaleReports, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SelectCashInSaleReports, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // SelectCashInSaleReports, ShowSalerRemindAccountInSale and ReprintSaleDoc are
                // built from the show value alone.
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_SelectCashInSaleReports", title, ClassesNameEnum.SelectCashInSaleReports, allowShow, null, null, null));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[12].Nodes[0]);
                    // Caption override. The index must stay 12, matching the module's position.
                    rootTreeNode13.Nodes[12].Nodes[0].Text = "مجاز";
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.ShowSalerRemindAccountInSale, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.ShowSalerRemindAccountInSale, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_ShowSalerRemindAccountInSaleForm", title, ClassesNameEnum.ShowSalerRemindAccountInSale, allowShow, null, null, null));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[13].Nodes[0]);
                    // Caption override. The index must stay 13, matching the module's position.
                    rootTreeNode13.Nodes[13].Nodes[0].Text = "نمایش داده شود";
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.ReprintSaleDoc, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.ReprintSaleDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode13.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SaleDocs_ReprintSaleDoc", title, ClassesNameEnum.ReprintSaleDoc, allowShow, null, null, null));
                if (rootTreeNode13.Nodes.Count > 0 && rootTreeNode13.Nodes[rootTreeNode13.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode13.Nodes[14].Nodes[0]);
                    // Caption override. The index must stay 14, matching the module's position.
                    rootTreeNode13.Nodes[14].Nodes[0].Text = "مجاز";
                }
                #endregion

                // A root of its own, with one module at index 0.
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.BarcodeScanerIDCarts, ref title, ref description);
                // Built from the update value alone, in a root keyed by its own enum name between
                // the sale and store areas.
                TreeNode rootTreeNode131 = treeView1.Nodes.Add(ClassesNameEnum.BarcodeScanerIDCarts.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.BarcodeScanerIDCarts, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode131.Nodes.Add(new MyTreeNodeForSetPermissionsClass("BarcodeScanerIDCarts_BarcodeScanerIDCarts", title, ClassesNameEnum.BarcodeScanerIDCarts, null, null, null, allowUpdate));
                if (rootTreeNode131.Nodes.Count > 0 && rootTreeNode131.Nodes[rootTreeNode131.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode131.Nodes[0].Nodes[0]);
                }
                #region "Root": Store
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Store, ref title, ref description);
                // The Store region opens three roots, Store, TransferBuyDocsExit and
                // StoreEnterGoodHeaderDoc, and each numbers its modules from 0.
                TreeNode rootTreeNode14 = treeView1.Nodes.Add(ClassesNameEnum.Store.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.Store, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Store gets all four values, and the store preset grants all four.
                rootTreeNode14.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Store_Store", title, ClassesNameEnum.Store, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode14.Nodes.Count > 0 && rootTreeNode14.Nodes[rootTreeNode14.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode14.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.TransferBuyDocsExit, ref title, ref description);
                TreeNode rootTreeNode20 = treeView1.Nodes.Add(ClassesNameEnum.TransferBuyDocsExit.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.TransferBuyDocsExit, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Both transfer modules under this root are built from the insert value alone.
                rootTreeNode20.Nodes.Add(new MyTreeNodeForSetPermissionsClass("TransferBuyDocs_TransferBuyDocsExit", title, ClassesNameEnum.TransferBuyDocsExit, null, allowInsert, null, null));
                if (rootTreeNode20.Nodes.Count > 0 && rootTreeNode20.Nodes[rootTreeNode20.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode20.Nodes[0].Nodes[0]);
                    // Caption override on the only leaf of the first module in this root.
                    rootTreeNode20.Nodes[0].Nodes[0].Text = "انتقال";
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.TransferBuyDocsEnter, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.TransferBuyDocsEnter, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode20.Nodes.Add(new MyTreeNodeForSetPermissionsClass("TransferBuyDocs_TransferBuyDocsEnter", title, ClassesNameEnum.TransferBuyDocsEnter, null, allowInsert, null, null));
                if (rootTreeNode20.Nodes.Count > 0 && rootTreeNode20.Nodes[rootTreeNode20.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode20.Nodes[1].Nodes[0]);
                    // Caption override. The index must stay 1, matching the second module in this
                    // root.
                    rootTreeNode20.Nodes[1].Nodes[0].Text = "انتقال";
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.StoreEnterGoodHeaderDoc, ref title, ref description);
                // This root holds the four store documents. The enter and exit documents get show
                // only, the transfer and waste documents show and insert.
                TreeNode rootTreeNode15 = treeView1.Nodes.Add(ClassesNameEnum.StoreEnterGoodHeaderDoc.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.StoreEnterGoodHeaderDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode15.Nodes.Add(new MyTreeNodeForSetPermissionsClass("StoreDocs_EnterStoreDocs", title, ClassesNameEnum.StoreEnterGoodHeaderDoc, allowShow, null, null, null));
                if (rootTreeNode15.Nodes.Count > 0 && rootTreeNode15.Nodes[rootTreeNode15.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode15.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.StoreExitGoodHeaderDoc, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.StoreExitGoodHeaderDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode15.Nodes.Add(new MyTreeNodeForSetPermissionsClass("StoreDocs_ExitStoreDocs", title, ClassesNameEnum.StoreExitGoodHeaderDoc, allowShow, null, null, null));
                if (rootTreeNode15.Nodes.Count > 0 && rootTreeNode15.Nodes[rootTreeNode15.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode15.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.StoreToStoreHeaderDoc, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.StoreToStoreHeaderDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode15.Nodes.Add(new MyTreeNodeForSetPermissionsClass("StoreDocs_StoreToStore", title, ClassesNameEnum.StoreToStoreHeaderDoc, allowShow, allowInsert, null, null));
                if (rootTreeNode15.Nodes.Count > 0 && rootTreeNode15.Nodes[rootTreeNode15.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode15.Nodes[2].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.StoreWasteHeaderDoc, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.StoreWasteHeaderDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode15.Nodes.Add(new MyTreeNodeForSetPermissionsClass("StoreDocs_WasteStoreDoc", title, ClassesNameEnum.StoreWasteHeaderDoc, allowShow, allowInsert, null, null));
                if (rootTreeNode15.Nodes.Count > 0 && rootTreeNode15.Nodes[rootTreeNode15.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode15.Nodes[3].Nodes[0]);
                }
                #endregion
                #region "Root": StokTaking
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.StokTaking, ref title, ref description);
                TreeNode rootTreeNode16 = treeView1.Nodes.Add(ClassesNameEnum.StokTaking.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.StokTaking, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // StokTaking gets show and insert, while the store preset lists all four rights
                // for it.
                rootTreeNode16.Nodes.Add(new MyTreeNodeForSetPermissionsClass("StokTaking_StokTaking", title, ClassesNameEnum.StokTaking, allowShow, allowInsert, null, null));
                if (rootTreeNode16.Nodes.Count > 0 && rootTreeNode16.Nodes[rootTreeNode16.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode16.Nodes[0].Nodes[0]);
                }
                #endregion

                #region "Root": GetCheque
                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GetCheque, ref title, ref description);
                // The GetCheque root holds ten money and notice modules, indices 0 to 9, each
                // built with all four values.
                TreeNode rootTreeNode17 = treeView1.Nodes.Add(ClassesNameEnum.GetCheque.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.GetCheque, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode17.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GetPayDoc_GetCheque", title, ClassesNameEnum.GetCheque, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode17.Nodes.Count > 0 && rootTreeNode17.Nodes[rootTreeNode17.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode17.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PayCheque, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PayCheque, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode17.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GetPayDoc_PayCheque", title, ClassesNameEnum.PayCheque, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode17.Nodes.Count > 0 && rootTreeNode17.Nodes[rootTreeNode17.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode17.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GetOrder, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GetOrder, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode17.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GetPayDoc_GetOrder", title, ClassesNameEnum.GetOrder, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode17.Nodes.Count > 0 && rootTreeNode17.Nodes[rootTreeNode17.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode17.Nodes[2].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PayOrder, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PayOrder, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode17.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GetPayDoc_PayOrder", title, ClassesNameEnum.PayOrder, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode17.Nodes.Count > 0 && rootTreeNode17.Nodes[rootTreeNode17.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode17.Nodes[3].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GetMoney, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.GetMoney, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode17.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GetPayDoc_GetMoney", title, ClassesNameEnum.GetMoney, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode17.Nodes.Count > 0 && rootTreeNode17.Nodes[rootTreeNode17.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode17.Nodes[4].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.PayMoney, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.PayMoney, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode17.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GetPayDoc_PayMoney", title, ClassesNameEnum.PayMoney, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode17.Nodes.Count > 0 && rootTreeNode17.Nodes[rootTreeNode17.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode17.Nodes[5].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.CreditorNotice, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.CreditorNotice, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode17.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GetPayDoc_CreditorNotice", title, ClassesNameEnum.CreditorNotice, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode17.Nodes.Count > 0 && rootTreeNode17.Nodes[rootTreeNode17.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode17.Nodes[6].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.DebtorNotice, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.DebtorNotice, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode17.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GetPayDoc_DebtorNotice", title, ClassesNameEnum.DebtorNotice, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode17.Nodes.Count > 0 && rootTreeNode17.Nodes[rootTreeNode17.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode17.Nodes[7].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Revenue, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.Revenue, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode17.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GetPayDoc_Revenue", title, ClassesNameEnum.Revenue, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode17.Nodes.Count > 0 && rootTreeNode17.Nodes[rootTreeNode17.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode17.Nodes[8].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Outlays, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.Outlays, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode17.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GetPayDoc_Outlays", title, ClassesNameEnum.Outlays, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode17.Nodes.Count > 0 && rootTreeNode17.Nodes[rootTreeNode17.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode17.Nodes[9].Nodes[0]);
                }


                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.OutlayDoc, ref title, ref description);
                // From here each area is a root keyed by its own enum name, and each numbers its
                // modules from index 0.
                TreeNode rootTreeNode18 = treeView1.Nodes.Add(ClassesNameEnum.OutlayDoc.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.OutlayDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // OutlayDoc gets show and insert; the accounting preset lists all four rights.
                rootTreeNode18.Nodes.Add(new MyTreeNodeForSetPermissionsClass("OutlayDoc_OutlayDoc", title, ClassesNameEnum.OutlayDoc, allowShow, allowInsert, null, null));
                if (rootTreeNode18.Nodes.Count > 0 && rootTreeNode18.Nodes[rootTreeNode18.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode18.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.TransferMoneyDoc, ref title, ref description);
                TreeNode rootTreeNode19 = treeView1.Nodes.Add(ClassesNameEnum.TransferMoneyDoc.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.TransferMoneyDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode19.Nodes.Add(new MyTreeNodeForSetPermissionsClass("TransferMoneyDoc_TransferMoneyDoc", title, ClassesNameEnum.TransferMoneyDoc, allowShow, allowInsert, null, null));
                if (rootTreeNode19.Nodes.Count > 0 && rootTreeNode19.Nodes[rootTreeNode19.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode19.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SelectCashInTransferMoneyDoc, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SelectCashInTransferMoneyDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode19.Nodes.Add(new MyTreeNodeForSetPermissionsClass("TransferMoneyDoc_SelectCashInTransferMoneyDoc", title, ClassesNameEnum.SelectCashInTransferMoneyDoc, allowShow, null, null, null));
                if (rootTreeNode19.Nodes.Count > 0 && rootTreeNode19.Nodes[rootTreeNode19.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode19.Nodes[1].Nodes[0]);
                    // Caption override. The index must stay 1, matching the second module under
                    // the TransferMoneyDoc root.
                    rootTreeNode19.Nodes[1].Nodes[0].Text = "انتخاب";
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.TransferAccount, ref title, ref description);
                TreeNode rootTreeNode210 = treeView1.Nodes.Add(ClassesNameEnum.TransferAccount.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.TransferAccount, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // TransferAccount gets show and insert; the accounting preset lists all four
                // rights.
                rootTreeNode210.Nodes.Add(new MyTreeNodeForSetPermissionsClass("TransferAccount_TransferAccount", title, ClassesNameEnum.TransferAccount, allowShow, allowInsert, null, null));
                if (rootTreeNode210.Nodes.Count > 0 && rootTreeNode210.Nodes[rootTreeNode210.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode210.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Moein, ref title, ref description);
                // Moein holds two modules: Moein with show only and EditFirstDurationAccount with
                // update only.
                TreeNode rootTreeNode211 = treeView1.Nodes.Add(ClassesNameEnum.Moein.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.Moein, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode211.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Moein_Moein", title, ClassesNameEnum.Moein, allowShow, null, null, null));
                if (rootTreeNode211.Nodes.Count > 0 && rootTreeNode211.Nodes[rootTreeNode211.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode211.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.EditFirstDurationAccount, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.EditFirstDurationAccount, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode211.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Moein_EditFirstDurationAccount", title, ClassesNameEnum.EditFirstDurationAccount, null, null, null, allowUpdate));
                if (rootTreeNode211.Nodes.Count > 0 && rootTreeNode211.Nodes[rootTreeNode211.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode211.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.ProfitAndLoss, ref title, ref description);
                TreeNode rootTreeNode212 = treeView1.Nodes.Add(ClassesNameEnum.ProfitAndLoss.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.ProfitAndLoss, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode212.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SodoZyan_SodoZyan", title, ClassesNameEnum.ProfitAndLoss, allowShow, null, null, null));
                if (rootTreeNode212.Nodes.Count > 0 && rootTreeNode212.Nodes[rootTreeNode212.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode212.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.AccountYear, ref title, ref description);
                TreeNode rootTreeNode213 = treeView1.Nodes.Add(ClassesNameEnum.AccountYear.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.AccountYear, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // AccountYear gets only the show value, which matches the view-only entry in the
                // accounting preset.
                rootTreeNode213.Nodes.Add(new MyTreeNodeForSetPermissionsClass("AccountYear_AccountYear", title, ClassesNameEnum.AccountYear, allowShow, null, null, null));
                if (rootTreeNode213.Nodes.Count > 0 && rootTreeNode213.Nodes[rootTreeNode213.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode213.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.DistributionDoc, ref title, ref description);
                // The distribution root holds four modules, each built with all four values.
                TreeNode rootTreeNode214 = treeView1.Nodes.Add(ClassesNameEnum.DistributionDoc.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.DistributionDoc, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode214.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Distribution_DistributionDoc", title, ClassesNameEnum.DistributionDoc, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode214.Nodes.Count > 0 && rootTreeNode214.Nodes[rootTreeNode214.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode214.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.DistributionOfficial, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.DistributionOfficial, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode214.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Distribution_DistributionOfficial", title, ClassesNameEnum.DistributionOfficial, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode214.Nodes.Count > 0 && rootTreeNode214.Nodes[rootTreeNode214.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode214.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.ReceiptOfficial, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.ReceiptOfficial, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode214.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Distribution_ReceiptOfficial", title, ClassesNameEnum.ReceiptOfficial, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode214.Nodes.Count > 0 && rootTreeNode214.Nodes[rootTreeNode214.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode214.Nodes[2].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Driver, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.Driver, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode214.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Distribution_Driver", title, ClassesNameEnum.Driver, allowShow, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode214.Nodes.Count > 0 && rootTreeNode214.Nodes[rootTreeNode214.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode214.Nodes[3].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Alarms, ref title, ref description);
                TreeNode rootTreeNode215 = treeView1.Nodes.Add(ClassesNameEnum.Alarms.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.Alarms, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // Alarms gets show only and SalesroomInfo below update only; no list preset names
                // either of them.
                rootTreeNode215.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Alarms_Alarms", title, ClassesNameEnum.Alarms, allowShow, null, null, null));
                if (rootTreeNode215.Nodes.Count > 0 && rootTreeNode215.Nodes[rootTreeNode215.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode215.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SalesroomInfo, ref title, ref description);
                TreeNode rootTreeNode216 = treeView1.Nodes.Add(ClassesNameEnum.SalesroomInfo.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.SalesroomInfo, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode216.Nodes.Add(new MyTreeNodeForSetPermissionsClass("SalesroomInfo_SalesroomInfo", title, ClassesNameEnum.SalesroomInfo, null, null, null, allowUpdate));
                if (rootTreeNode216.Nodes.Count > 0 && rootTreeNode216.Nodes[rootTreeNode216.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode216.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.GlobalSettings, ref title, ref description);
                // The GlobalSettings root holds four settings modules, each built from the update
                // value alone.
                TreeNode rootTreeNode217 = treeView1.Nodes.Add(ClassesNameEnum.GlobalSettings.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.GlobalSettings, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode217.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GlobalSettings_GlobalSettings", title, ClassesNameEnum.GlobalSettings, null, null, null, allowUpdate));
                if (rootTreeNode217.Nodes.Count > 0 && rootTreeNode217.Nodes[rootTreeNode217.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode217.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SaleSettings, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SaleSettings, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                // The seller preset lists all four rights for SaleSettings.
                rootTreeNode217.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GlobalSettings_SaleSettings", title, ClassesNameEnum.SaleSettings, null, null, null, allowUpdate));
                if (rootTreeNode217.Nodes.Count > 0 && rootTreeNode217.Nodes[rootTreeNode217.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode217.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.LabalingSettings, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.LabalingSettings, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode217.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GlobalSettings_LabelingSettings", title, ClassesNameEnum.LabalingSettings, null, null, null, allowUpdate));
                if (rootTreeNode217.Nodes.Count > 0 && rootTreeNode217.Nodes[rootTreeNode217.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode217.Nodes[2].Nodes[0]);
                }


                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SMSSettings, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SMSSettings, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode217.Nodes.Add(new MyTreeNodeForSetPermissionsClass("GlobalSettings_SMSSettings", title, ClassesNameEnum.SMSSettings, null, null, null, allowUpdate));
                if (rootTreeNode217.Nodes.Count > 0 && rootTreeNode217.Nodes[rootTreeNode217.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode217.Nodes[3].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SendSMS, ref title, ref description);
                // The SMS root holds SendSMS with insert only, SMSMessages with insert, delete and
                // update, and the log and inbox with show only.
                TreeNode rootTreeNode218 = treeView1.Nodes.Add(ClassesNameEnum.SendSMS.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.SendSMS, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode218.Nodes.Add(new MyTreeNodeForSetPermissionsClass("tndSendSMS_tndSendSMS", title, ClassesNameEnum.SendSMS, null, allowInsert, null, null));
                if (rootTreeNode218.Nodes.Count > 0 && rootTreeNode218.Nodes[rootTreeNode218.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode218.Nodes[0].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SMSMessages, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SMSMessages, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode218.Nodes.Add(new MyTreeNodeForSetPermissionsClass("tndSendSMS_SMSMessages", title, ClassesNameEnum.SMSMessages, null, allowInsert, allowDelete, allowUpdate));
                if (rootTreeNode218.Nodes.Count > 0 && rootTreeNode218.Nodes[rootTreeNode218.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode218.Nodes[1].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.SMSLog, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.SMSLog, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode218.Nodes.Add(new MyTreeNodeForSetPermissionsClass("tndSendSMS_SMSLog", title, ClassesNameEnum.SMSLog, allowShow, null, null, null));
                if (rootTreeNode218.Nodes.Count > 0 && rootTreeNode218.Nodes[rootTreeNode218.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode218.Nodes[2].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.InboxSMS, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.InboxSMS, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode218.Nodes.Add(new MyTreeNodeForSetPermissionsClass("tndSendSMS_InboxSMS", title, ClassesNameEnum.InboxSMS, allowShow, null, null, null));
                if (rootTreeNode218.Nodes.Count > 0 && rootTreeNode218.Nodes[rootTreeNode218.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode218.Nodes[3].Nodes[0]);
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Backup, ref title, ref description);
                // Backup and Restore are each built from the insert value alone, and each of their
                // leaves gets a fixed caption.
                TreeNode rootTreeNode219 = treeView1.Nodes.Add(ClassesNameEnum.Backup.ToString(), description);
                GetPermissions(dt, ClassesNameEnum.Backup, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode219.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Support_Backup", title, ClassesNameEnum.Backup, null, allowInsert, null, null));
                if (rootTreeNode219.Nodes.Count > 0 && rootTreeNode219.Nodes[rootTreeNode219.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode219.Nodes[0].Nodes[0]);
                    // Caption override on the first module's leaf in this root.
                    rootTreeNode219.Nodes[0].Nodes[0].Text = "ذخیره نسخه پشتیبان";
                }

                ValvoTo.Classes.Global.ValvoToUtilityClass.GetPersianNameOfClassesName(ClassesNameEnum.Restore, ref title, ref description);
                GetPermissions(dt, ClassesNameEnum.Restore, out allowShow, out allowInsert, out allowDelete, out allowUpdate);
                rootTreeNode219.Nodes.Add(new MyTreeNodeForSetPermissionsClass("Support_Restore", title, ClassesNameEnum.Restore, null, allowInsert, null, null));
                if (rootTreeNode219.Nodes.Count > 0 && rootTreeNode219.Nodes[rootTreeNode219.Nodes.Count - 1].Nodes.Count > 0)
                {
                    AfterCheck_CheckChilds(rootTreeNode219.Nodes[1].Nodes[0]);
                    // Caption override. The index must stay 1, matching the second module in this
                    // root.
                    rootTreeNode219.Nodes[1].Nodes[0].Text = "بازیابی نسخه پشتیبان";
                }

                // The tree is left collapsed, with the first root selected, after every rebuild.
                treeView1.CollapseAll();
                // Guarded because a build that adds no roots leaves nothing to select. On a full
                // build this selects the Users root.
                if (treeView1.Nodes.Count > 0) treeView1.SelectedNode = treeView1.Nodes[0];
                #endregion
                #endregion
            }
            finally
            {
                // Runs also when anything in the build throws, so the tree is never left hidden.
                this.treeView1.Visible = true;
                // Assigning through the property also sets the radio Enabled states back to match
                // the restored mode.
                JustShow = _js;
            }
        }

        /// <summary>
        /// Reads the four stored rights of one module from the group's table. Anything missing or
        /// unreadable yields false.
        /// </summary>
        private void GetPermissions(DataTable dt, ClassesNameEnum classesName, out bool allowShow, out bool allowInsert, out bool allowDelete, out bool allowUpdate)
        {
            try
            {
                // A null or empty table means no saved rights, so every leaf is built unchecked.
                // Clear relies on this.
                if (dt == null || dt.Rows.Count == 0)
                {
                    allowShow = allowInsert = allowDelete = allowUpdate = false;
                    return;
                }
                // Matches rows whose ClassName equals the enum's numeric value. For example, a
                // module value of 12 gives the filter ClassName = '12'. Only the first matching
                // row is used, so any duplicates are ignored.
                DataRow[] dr = dt.Select(ValvoTo.Classes.Users.Permissions.Fields.ClassName.ToString() + " = '" + ((int)classesName).ToString() + "'");
                if (dr.Length > 0)
                {
                    // A value that does not parse reads as false. An empty or DBNull field, for
                    // instance, gives "" and leaves the right unchecked.
                    bool.TryParse(dr[0][ValvoTo.Classes.Users.Permissions.Fields.AllowSelect.ToString()].ToString(), out allowShow);
                    bool.TryParse(dr[0][ValvoTo.Classes.Users.Permissions.Fields.AllowInsert.ToString()].ToString(), out allowInsert);
                    bool.TryParse(dr[0][ValvoTo.Classes.Users.Permissions.Fields.AllowDelete.ToString()].ToString(), out allowDelete);
                    bool.TryParse(dr[0][ValvoTo.Classes.Users.Permissions.Fields.AllowUpdate.ToString()].ToString(), out allowUpdate);
                }
                else
                {
                    allowShow = allowInsert = allowDelete = allowUpdate = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading is logged and treated as no rights, so one bad row
                // cannot stop the tree from being built.
                ValvoTo.Classes.Global.LogExceptions.LogThis(_className, "CreateTree", ex, true);
                // The outs must still be assigned on this path, as C# requires for every exit of
                // the method.
                allowShow = allowInsert = allowDelete = allowUpdate = false;
            }
        }

        /// <summary>
        /// Also re-applies JustShow and collapses the tree, as any rebuild does.
        /// </summary>
        public void Clear()
        {
            // Rebuilds the tree with every right unchecked. The group Save writes to stays the
            // same.
            CreateTree(null);
        }

        /// <summary>
        /// Target group for Save. It is set by UserGroupID.
        /// </summary>
        public Guid _userGroupID;
        /// <summary>
        /// Writes the checked state of every module's rights to _userGroupID, one Permissions.Save
        /// call per module.
        /// </summary>
        public MethodReturn Save()
        {
            // Starts as success and is only ever switched to failure below.
            MethodReturn methodReturn = new MethodReturn() { WorkProperly = true };
            // Walks roots and then their modules. Leaves are not visited one by one but fetched by
            // key.
            foreach (TreeNode mainNode in this.treeView1.Nodes)
            {
                // Roots carry no rights of their own. Only their module children are saved, and a
                // root with no modules is skipped.
                if (mainNode.Nodes.Count > 0)
                {
                    foreach (TreeNode mainSubNode in mainNode.Nodes)
                    {
                        // Only MyTreeNodeForSetPermissionsClass modules carry a ClassesName to
                        // save under; other nodes at this level are passed over.
                        MyTreeNodeForSetPermissionsClass myTreeNode = mainSubNode as MyTreeNodeForSetPermissionsClass;
                        if (myTreeNode != null)
                        {
                            bool allowInsert = false;
                            TreeNodeCollection _tNC = mainSubNode.Nodes;
                            string _nm = mainSubNode.Name;

                            // The string indexer of TreeNodeCollection matches keys without regard
                            // to case and returns the first node with the key, so of two leaves
                            // with the same key in one module only the first one's state would be
                            // saved.
                            UserAllowsEnum _tNCPart = UserAllowsEnum.AllowInsert;
                            // A leaf's key must be its module's Name followed by the
                            // UserAllowsEnum member name. For example, the Insert leaf of module
                            // "Cash_Cash" must be named "Cash_CashAllowInsert". The string indexer
                            // of TreeNodeCollection returns null when no node has that key. A
                            // module without a given leaf therefore saves that right as false.
                            if (_tNC[_nm + _tNCPart.ToString()] != null)
                            {
                                // Fetches the same collection and Name again; the value read is
                                // the Checked state of the leaf just found.
                                TreeNodeCollection _tNC2 = mainSubNode.Nodes;
                                string _nm2 = mainSubNode.Name;
                                _tNCPart = UserAllowsEnum.AllowInsert;
                                allowInsert = _tNC2[_nm2 + _tNCPart.ToString()].Checked;
                            }

                            // Delete follows the same pattern as insert; a module without an
                            // AllowDelete leaf saves false.
                            bool allowDelete = false;
                            TreeNodeCollection _tNC3 = mainSubNode.Nodes;
                            string _nm3 = mainSubNode.Name;

                            _tNCPart = UserAllowsEnum.AllowDelete;
                            if (_tNC3[_nm3 + _tNCPart.ToString()] != null)
                            {
                                TreeNodeCollection _tNC4 = mainSubNode.Nodes;
                                string _nm4 = mainSubNode.Name;
                                _tNCPart = UserAllowsEnum.AllowDelete;
                                allowDelete = _tNC4[_nm4 + _tNCPart.ToString()].Checked;
                            }

                            bool allowUpdate = false;
                            TreeNodeCollection _tNC5 = mainSubNode.Nodes;
                            string _nm5 = mainSubNode.Name;

                            _tNCPart = UserAllowsEnum.AllowUpdate;
                            if (_tNC5[_nm5 + _tNCPart.ToString()] != null)
                            {
                                TreeNodeCollection _tNC6 = mainSubNode.Nodes;
                                string _nm6 = mainSubNode.Name;
                                _tNCPart = UserAllowsEnum.AllowUpdate;
                                allowUpdate = _tNC6[_nm6 + _tNCPart.ToString()].Checked;
                            }

                            bool allowShow = false;
                            TreeNodeCollection _tNC7 = mainSubNode.Nodes;
                            string _nm7 = mainSubNode.Name;

                            // The key suffix here is AllowSelect, so the view leaf of Cash_Cash
                            // must be named Cash_CashAllowSelect.
                            _tNCPart = UserAllowsEnum.AllowSelect;
                            if (_tNC7[_nm7 + _tNCPart.ToString()] != null)
                            {
                                TreeNodeCollection _tNC8 = mainSubNode.Nodes;
                                string _nm8 = mainSubNode.Name;
                                _tNCPart = UserAllowsEnum.AllowSelect;
                                allowShow = _tNC8[_nm8 + _tNCPart.ToString()].Checked;
                            }

                            // Replaced at once by the value that Permissions.Save returns.
                            MethodReturn _tempMethodReturn = new MethodReturn();
                            // The argument order is insert, delete, update, show. It differs from
                            // the show-first order used by GetPermissions, so keep the two in step
                            // by name, not by position. Every module node is written on every
                            // save, changed or not.
                            _tempMethodReturn = ValvoTo.Classes.Users.Permissions.Save(_userGroupID, myTreeNode.ClassesName, allowInsert, allowDelete, allowUpdate, allowShow);
                            // A failing module does not stop the loop; the remaining modules are
                            // still saved. The result reports failure if any module failed, but it
                            // keeps only the message of the last failure.
                            if (!_tempMethodReturn.WorkProperly)
                            {
                                methodReturn.WorkProperly = false;
                                methodReturn.Message = _tempMethodReturn.Message;
                            }
                        }
                    }
                }
            }
            // With no modules in the tree nothing is written, and the result stays a success with
            // no message set.
            return methodReturn;
        }

        #region RelationsAndAddToTable

        /// <summary>
        /// Applies every relation row for this module and right, checking the listed rights on the
        /// related modules and following their own relations in turn.
        /// </summary>
        private void GetRelations(ClassesNameEnum child, TreeNodeNature treeNodeNature)
        {
            // Finds the rows whose Child is this module and whose WhichNature is this right. Both
            // sides are compared as text, because the columns hold strings. For example, a module
            // value of 7 with Insert gives Child = '7' AND WhichNature = the Insert value as text.
            DataRow[] dr = RelationTable.Select("[" + RelationColumnName.Child.ToString() + "] = '" + ((int)child).ToString() + "' AND [" + RelationColumnName.WhichNature.ToString() + "] = '" + ((int)treeNodeNature).ToString() + "'");
            // Each matching row is handled in turn. With the single row RelationTable holds, a
            // UserGroups Insert grant makes one pass here.
            for (int i = 0; i < dr.Length; i++)
            {
                int parent = 0;
                int.TryParse(dr[i][RelationColumnName.Parent.ToString()].ToString(), out parent);
                // A Parent that is empty or not numeric parses to 0, and such a row is ignored.
                if (parent != 0)
                {
                    ClassesNameEnum classesName = (ClassesNameEnum)parent;
                    // Unlike SetDefault, every module with this ClassesName in every root is
                    // granted, not only the first.
                    foreach (TreeNode ptn in this.treeView1.Nodes)
                    {
                        // The foreach casts every module node to MyTreeNodeForSetPermissionsClass.
                        // Any other node type at level 1 would throw here. CreateTree only ever
                        // adds that type.
                        foreach (MyTreeNodeForSetPermissionsClass mtn in ptn.Nodes)
                        {
                            if (mtn.ClassesName == classesName)
                            {
                                bool s;
                                // Stored as "True" or "False", so TryParse restores the bool.
                                // Anything else reads as false, and that right is not granted.
                                bool.TryParse(dr[i][RelationColumnName.Select.ToString()].ToString(), out s);
                                bool ins;
                                bool.TryParse(dr[i][RelationColumnName.Insert.ToString()].ToString(), out ins);
                                bool d;
                                bool.TryParse(dr[i][RelationColumnName.Delete.ToString()].ToString(), out d);
                                bool u;
                                bool.TryParse(dr[i][RelationColumnName.Update.ToString()].ToString(), out u);
                                // Walks the related module's leaves and checks each one whose
                                // nature the row flags.
                                foreach (TreeNode tn in mtn.Nodes)
                                {
                                    TreeNodeNature tnn = tn.Tag is TreeNodeNature ? (TreeNodeNature)tn.Tag : TreeNodeNature.None;
                                    // Each granted right refreshes its ancestors and then follows
                                    // its own relation rows. This can chain across several
                                    // modules. The relation rows must not form a loop, because the
                                    // recursion has no visited check and would not end.
                                    if (tnn == TreeNodeNature.Select && s)
                                    {
                                        // This assignment goes through BeforeCheck, so a right the
                                        // user lacks is left unchecked. GetRelations still follows
                                        // its relations afterwards.
                                        tn.Checked = true;
                                        this.AfterCheck_CheckParents(tn);
                                        // Recurses with the related module and the nature just
                                        // granted, so any row whose child is that module and right
                                        // is applied next.
                                        GetRelations(mtn.ClassesName, tnn);
                                    }
                                    if (tnn == TreeNodeNature.Insert && ins)
                                    {
                                        tn.Checked = true;
                                        this.AfterCheck_CheckParents(tn);
                                        GetRelations(mtn.ClassesName, tnn);
                                    }
                                    if (tnn == TreeNodeNature.Delete && d)
                                    {
                                        tn.Checked = true;
                                        this.AfterCheck_CheckParents(tn);
                                        GetRelations(mtn.ClassesName, tnn);
                                    }
                                    if (tnn == TreeNodeNature.Update && u)
                                    {
                                        tn.Checked = true;
                                        this.AfterCheck_CheckParents(tn);
                                        GetRelations(mtn.ClassesName, tnn);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one rule: checking the given right on the child module grants the flagged rights on
        /// the parent module.
        /// </summary>
        private void AddRowInRelationTable(ClassesNameEnum child, TreeNodeNature whichNatureOfChild, ClassesNameEnum parent, bool select, bool insert, bool delete, bool update)
        {
            // Only called from the RelationTable getter after the table has been created. A call
            // made before that adds nothing.
            if (_relationTable == null) return;
            // NewRow gives a row with the table's seven columns. It is not part of the table until
            // Rows.Add below.
            DataRow dr = _relationTable.NewRow();
            // Parent is the module that receives rights, and Child is the module whose right
            // triggers them, as GetRelations reads them.
            dr[RelationColumnName.Parent.ToString()] = (int)parent;
            dr[RelationColumnName.Child.ToString()] = (int)child;
            dr[RelationColumnName.WhichNature.ToString()] = (int)whichNatureOfChild;
            dr[RelationColumnName.Select.ToString()] = select;
            dr[RelationColumnName.Insert.ToString()] = insert;
            dr[RelationColumnName.Delete.ToString()] = delete;
            dr[RelationColumnName.Update.ToString()] = update;
            _relationTable.Rows.Add(dr);
        }
        #endregion

        /// <summary>
        /// Selects and expands the next caption that contains the text and is not yet in the
        /// visited list. findSometing reports whether such a node was found.
        /// </summary>
        private void FindNodeByText(TreeNodeCollection nodes, string text, ref bool findSometing)
        {
            // Once a match has been selected, the flag stays false, and every pending recursive
            // call returns at once.
            if (!this._search) return;
            // Reset on entry at every level. It becomes true only at the match that ends the walk,
            // and after that every level returns without resetting it again.
            findSometing = false;
            foreach (TreeNode node in nodes)
            {
                // The match is a case-insensitive substring test on the caption. For example,
                // "cash" matches "Cash" and "CashDoc".
                if (node.Text.ToLower().IndexOf(text.ToLower()) != -1)
                {
                    // True means the node is not in the visited list yet, so it may be selected.
                    bool foundedBefore = true;
                    // Linear scan of the visited list. The list grows by one node per successful
                    // search until an Enter finds nothing new or the text changes.
                    for (int i = 0; i < _foundNodes.Count; i++)
                    {
                        // TreeNode does not override Equals, so this compares node identity, not
                        // caption.
                        if (_foundNodes[i].Equals(node))
                        {
                            foundedBefore = false;
                            break;
                        }
                    }
                    if (foundedBefore == true)
                    {
                        // HideSelection is off in the designer, so this highlight stays visible
                        // while the focus remains in the search box.
                        this.treeView1.SelectedNode = node;
                        // Opens the matched node's own children; a right leaf has none to show.
                        node.Expand();
                        // Clears the flag that ends the depth-first walk at every level.
                        this._search = false;
                        // Recorded so the next Enter passes over this node.
                        _foundNodes.Add(node);
                        findSometing = true;
                        break;
                    }
                }
                // Stops the sibling loop after a match on this node.
                if (!this._search) break;
                // Depth-first and parent before children, so matches are visited in top-to-bottom
                // tree order.
                if (node.Nodes.Count > 0)
                {
                    FindNodeByText(node.Nodes, text, ref findSometing);
                }
                // Stops the sibling loop after a match deeper down.
                if (!this._search) break;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container when there is one. InitializeComponent never creates it,
        /// so base.Dispose does the work here, disposing the child controls.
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
        /// Creates and lays out the tree, the preset panel and the search panel, and wires every
        /// event handler used above. treeView1 is added first and the two top-docked panels after
        /// it, so the panels take the top edge, preset panel above search panel, and the tree fills
        /// the rest. CheckBoxes must stay on for the whole check model, and HideSelection off keeps
        /// a search match highlighted while typing.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new MyTreeViewUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoAccountingMan = new MyRadioButtonUserControl();
            this.rdoStoreMan = new MyRadioButtonUserControl();
            this.rdoSaler = new MyRadioButtonUserControl();
            this.rdoManagers = new MyRadioButtonUserControl();
            this.btnClose = new MyJanusButtonUserControl();
            this.btnExpand = new MyJanusButtonUserControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSearch = new MyTextBoxUserControl();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 110);
            this.treeView1.Name = "treeView1";
            this.treeView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.treeView1.RightToLeftLayout = true;
            this.treeView1.Size = new System.Drawing.Size(233, 213);
            this.treeView1.TabIndex = 1;
            this.treeView1.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCheck);
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoAccountingMan);
            this.panel1.Controls.Add(this.rdoStoreMan);
            this.panel1.Controls.Add(this.rdoSaler);
            this.panel1.Controls.Add(this.rdoManagers);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnExpand);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(233, 83);
            this.panel1.TabIndex = 0;
            // 
            // rdoAccountingMan
            // 
            this.rdoAccountingMan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAccountingMan.AutoSize = true;
            this.rdoAccountingMan.Location = new System.Drawing.Point(153, 63);
            this.rdoAccountingMan.Name = "rdoAccountingMan";
            this.rdoAccountingMan.Size = new System.Drawing.Size(73, 17);
            this.rdoAccountingMan.TabIndex = 3;
            this.rdoAccountingMan.TabStop = true;
            this.rdoAccountingMan.Text = "حسابداران";
            this.rdoAccountingMan.UseVisualStyleBackColor = true;
            this.rdoAccountingMan.CheckedChanged += new System.EventHandler(this.rdoAccountingMan_CheckedChanged);
            // 
            // rdoStoreMan
            // 
            this.rdoStoreMan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoStoreMan.AutoSize = true;
            this.rdoStoreMan.Location = new System.Drawing.Point(162, 43);
            this.rdoStoreMan.Name = "rdoStoreMan";
            this.rdoStoreMan.Size = new System.Drawing.Size(64, 17);
            this.rdoStoreMan.TabIndex = 2;
            this.rdoStoreMan.TabStop = true;
            this.rdoStoreMan.Text = "انبارداران";
            this.rdoStoreMan.UseVisualStyleBackColor = true;
            this.rdoStoreMan.CheckedChanged += new System.EventHandler(this.rdoStoreMan_CheckedChanged);
            // 
            // rdoSaler
            // 
            this.rdoSaler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoSaler.AutoSize = true;
            this.rdoSaler.Location = new System.Drawing.Point(150, 23);
            this.rdoSaler.Name = "rdoSaler";
            this.rdoSaler.Size = new System.Drawing.Size(76, 17);
            this.rdoSaler.TabIndex = 1;
            this.rdoSaler.TabStop = true;
            this.rdoSaler.Text = "فروشندگان";
            this.rdoSaler.UseVisualStyleBackColor = true;
            this.rdoSaler.CheckedChanged += new System.EventHandler(this.rdoSaler_CheckedChanged);
            // 
            // rdoManagers
            // 
            this.rdoManagers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoManagers.AutoSize = true;
            this.rdoManagers.Location = new System.Drawing.Point(171, 3);
            this.rdoManagers.Name = "rdoManagers";
            this.rdoManagers.Size = new System.Drawing.Size(55, 17);
            this.rdoManagers.TabIndex = 0;
            this.rdoManagers.TabStop = true;
            this.rdoManagers.Text = "مدیران";
            this.rdoManagers.UseVisualStyleBackColor = true;
            this.rdoManagers.CheckedChanged += new System.EventHandler(this.rdoManagers_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.ImageHorizontalAlignment = (Janus.Windows.EditControls.ImageHorizontalAlignment)3;
            this.btnClose.ImageSize = new System.Drawing.Size(24, 24);
            this.btnClose.Location = new System.Drawing.Point(3, 60);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(23, 20);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "-";
            this.btnClose.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExpand
            // 
            this.btnExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExpand.ImageHorizontalAlignment = (Janus.Windows.EditControls.ImageHorizontalAlignment)3;
            this.btnExpand.ImageSize = new System.Drawing.Size(24, 24);
            this.btnExpand.Location = new System.Drawing.Point(27, 60);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(23, 20);
            this.btnExpand.TabIndex = 4;
            this.btnExpand.Text = "+";
            this.btnExpand.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.txtSearch);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 83);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(233, 27);
            this.panel3.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(174, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "جستجو:";
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.ChangeFocusOnEnter = true;
            this.txtSearch.IsEnglishBox = false;
            this.txtSearch.IsForce = false;
            this.txtSearch.Location = new System.Drawing.Point(3, 2);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Property = null;
            this.txtSearch.Size = new System.Drawing.Size(170, 21);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // ShowClassForSetPermissionsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "ShowClassForSetPermissionsUserControl";
            this.Size = new System.Drawing.Size(233, 323);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
