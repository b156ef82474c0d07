/*
 * Shows goods and goods groups as buttons in two flow panels, filled either from the more-usage
 * goods table or from the group tree, depending on which radio option is checked. Each fill first
 * collects ButtonInfo records into _groupButtonInfo or _goodButtonInfo through
 * CreateClassInfoCollection, which resets the page index and page size. It then calls
 * CreateButton, which creates only one page of buttons. Scrolling to the bottom of a panel, or
 * resizing it, calls CreateButton again to append the next page. Clicking a good raises
 * SelectedGood; clicking a group refills the panels. _bRaiseEvent stops the SizeChanged handlers
 * from reacting while buttons are being added or removed.
 */
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using OtherTables = ValvoTo.Classes.OtherTables;

namespace ValvoTo.UserControls.Sale
{
    /// <summary>
    /// Upper panel (flpGroups) holds group buttons and lower panel (flpGoods) holds good buttons;
    /// the splitter between them lets the user resize the group panel, and that height is saved in
    /// settings.
    /// </summary>
    public class ShowMoreUsageGoodsUserControl : ForInheritUserControl
    {
        /// <summary>
        /// Records which click handler CreateButton attaches to a button; it is stored in each
        /// ButtonInfo because the records are built before any button exists.
        /// </summary>
        public enum ButtonEvent
        {
            uiButton_Good_Click = 1,
            uiButton_Group_MoreUsage_Click,
            uiButton_AllGroup_Click
        }

        /// <summary>
        /// Group most recently opened in "all goods" mode; btnBack_Click climbs to its Parent, so
        /// it must be kept up to date by CreateButtons_Groups_All.
        /// </summary>
        private Group _lastGroup;

        /// <summary>
        /// Position in _goodButtonInfo of the next record to turn into a button; when it equals the
        /// list count, every record is shown and CreateButton and DoScroll stop. A value of 0 also
        /// tells ClearList to dispose the old buttons.
        /// </summary>
        private int _goodIndex;

        private int _groupIndex;

        /// <summary>
        /// Number of good buttons created per page; set by GetMaxButtonCount and cut down by
        /// CreateButton to the number left on the last page.
        /// </summary>
        private int _goodMax;

        private int _groupMax;

        public bool IsForQuickSale { get; set; }

        private int _goodButtonWidth = Classes.Sale.SaleSettingsClass.MoreUsageGoodButtonW;

        private int _goodButtonHeight = Classes.Sale.SaleSettingsClass.MoreUsageGoodButtonH;

        private int _groupButtonWidth = Classes.Sale.SaleSettingsClass.MoreUsageGroupButtonW;

        private int _groupButtonHeight = Classes.Sale.SaleSettingsClass.MoreUsageGroupButtonH;

        /// <summary>
        /// Pending good button records in display order; each fill replaces it with a new list, and
        /// CreateButton reads pages from it by _goodIndex.
        /// </summary>
        private ArrayList _goodButtonInfo = new ArrayList();

        private ArrayList _groupButtonInfo = new ArrayList();

        /// <summary>
        /// False while CreateButton is clearing and adding buttons, so the SizeChanged handlers
        /// neither re-enter CreateButton nor save the splitter height mid-build.
        /// </summary>
        private bool _bRaiseEvent;

        /// <summary>
        /// Lets the Load handler body run only the first time Load fires.
        /// </summary>
        private bool _bRaiseLoad = true;

        private IContainer components;

        private FlowLayoutPanel flpGoods;

        private UIButton btnBack;

        private Panel panel1;

        private MyRadioButtonUserControl rdoAll;

        private MyRadioButtonUserControl rdoMoreUsageWithGroup;

        private UIButton btnRefresh0;

        private Label label1;

        private MyRadioButtonUserControl rdoMoreUsageWithoutGroup;

        private FlowLayoutPanel flpGroups;

        private Splitter splitter1;

        private Panel pnlRadio;

        private Panel pnlButtons;

        /// <summary>
        /// Raised with the chosen Good when a good button is clicked in any mode.
        /// </summary>
        public event SelectedGoodEventHandler SelectedGood;

        public ShowMoreUsageGoodsUserControl()
        {
            InitializeComponent();
            // MouseWheel is wired here rather than in InitializeComponent; wheel scrolling pages
            // in more buttons exactly like dragging the scrollbar.
            flpGoods.MouseWheel += flpGoods_MouseWheel;
            flpGroups.MouseWheel += flpGroups_MouseWheel;
        }

        /// <summary>
        /// First fill: enables the SizeChanged handlers, runs the refresh for the default radio
        /// option, then restores the saved group panel height. That resize fires
        /// flpGroups_SizeChanged, which recomputes the group page and saves the height again.
        /// </summary>
        private void ShowMoreUsageGoodsUserControl_Load(object sender, EventArgs e)
        {
            if (!_bRaiseLoad)
            {
                return;
            }
            _bRaiseEvent = true;
            btnRefresh0.PerformClick();
            _bRaiseLoad = false;
            flpGroups.Size = new Size(flpGroups.Size.Width, Properties.Settings.Default.ShowMoreUsageGoodSaleSplite1);
        }

        /// <summary>
        /// Re-reads button sizes from sale settings so a settings change takes effect on refresh.
        /// In grouped mode the goods list is filled first because
        /// CreateButtons_WithoutGroups_MoreUsage hides the group panel and
        /// CreateButtons_WithGroups_MoreUsage then shows it again; the reverse order would leave it
        /// hidden.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            _goodButtonWidth = Classes.Sale.SaleSettingsClass.MoreUsageGoodButtonW;
            _goodButtonHeight = Classes.Sale.SaleSettingsClass.MoreUsageGoodButtonH;
            _groupButtonWidth = Classes.Sale.SaleSettingsClass.MoreUsageGroupButtonW;
            _groupButtonHeight = Classes.Sale.SaleSettingsClass.MoreUsageGroupButtonH;
            ClearList(isGroup: false);
            if (rdoMoreUsageWithGroup.Checked)
            {
                CreateButtons_WithoutGroups_MoreUsage();
                CreateButtons_WithGroups_MoreUsage();
            }
            if (rdoMoreUsageWithoutGroup.Checked)
            {
                CreateButtons_WithoutGroups_MoreUsage();
            }
            if (rdoAll.Checked)
            {
                CreateButtons_Groups_All(BaseObjects.BaseGoodsGroup);
            }
            // In quick sale the mode selector is hidden, so the mode stays at whatever was
            // checked.
            pnlRadio.Visible = !IsForQuickSale;
        }

        /// <summary>
        /// Handler for group buttons in grouped more-usage mode: lists the goods of the clicked
        /// group, whose GroupID Guid is in MyTag. The goods list is replaced before any checks, so
        /// the old records are dropped even when the method returns early.
        /// </summary>
        private void uiButton_Group_MoreUsage_Click(object sender, EventArgs e)
        {
            _goodButtonInfo = new ArrayList();
            MoreUsageGoodButton moreUsageGoodButton = sender as MoreUsageGoodButton;
            if (moreUsageGoodButton == null || moreUsageGoodButton.MyTag == null || !(moreUsageGoodButton.MyTag is Guid))
            {
                return;
            }
            DataTable table = OtherTables.MoreUsageGoodsClass.GetTable();
            if (table.Rows == null || table.Rows.Count < 1)
            {
                return;
            }
            // Builds a DataTable filter expression of the form GroupID = 'guid' to select only
            // rows of the clicked group.
            DataRow[] groupRows = table.Select(OtherTables.MoreUsageGoodsClass.Fields.GroupID + " = '" + moreUsageGoodButton.MyTag + "'");
            ArrayList addedGoodIds = new ArrayList();
            for (int i = 0; i < groupRows.Length; i++)
            {
                if (groupRows[i].Table.Columns[OtherTables.MoreUsageGoodsClass.Fields.GoodID.ToString()] == null || !(groupRows[i][OtherTables.MoreUsageGoodsClass.Fields.GoodID.ToString()] is Guid))
                {
                    continue;
                }
                Guid item = (Guid)groupRows[i][OtherTables.MoreUsageGoodsClass.Fields.GoodID.ToString()];
                // A good may appear on several rows of the same group; the linear scan over
                // addedGoodIds keeps one button per GoodID, in first-seen order.
                bool isNew = true;
                for (int j = 0; j < addedGoodIds.Count; j++)
                {
                    if ((Guid)addedGoodIds[j] == item)
                    {
                        isNew = false;
                        break;
                    }
                }
                if (isNew)
                {
                    string goodName = string.Empty;
                    if (table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.GoodName.ToString()] != null)
                    {
                        goodName = groupRows[i][OtherTables.MoreUsageGoodsClass.Fields.GoodName.ToString()].ToString();
                    }
                    string tree = string.Empty;
                    if (table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.Tree.ToString()] != null)
                    {
                        tree = groupRows[i][OtherTables.MoreUsageGoodsClass.Fields.Tree.ToString()].ToString();
                    }
                    string imageString = string.Empty;
                    if (table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.Image.ToString()] != null)
                    {
                        imageString = groupRows[i][OtherTables.MoreUsageGoodsClass.Fields.Image.ToString()].ToString();
                    }
                    CreateClassInfoCollection(item, item.ToString(), goodName, tree, isGroup: false, imageString, ButtonEvent.uiButton_Good_Click);
                    addedGoodIds.Add(item);
                }
            }
            CreateButton(isGroup: false);
        }

        /// <summary>
        /// Reloads the good by the Guid in MyTag and raises SelectedGood only when Good.Load
        /// returns an object; otherwise the click does nothing.
        /// </summary>
        private void uiButton_Good_Click(object sender, EventArgs e)
        {
            MoreUsageGoodButton moreUsageGoodButton = sender as MoreUsageGoodButton;
            if (moreUsageGoodButton != null && moreUsageGoodButton.MyTag != null && moreUsageGoodButton.MyTag is Guid)
            {
                Good good = Good.Load((Guid)moreUsageGoodButton.MyTag);
                if (good != null)
                {
                    OnSelectedGood(good);
                }
            }
        }

        /// <summary>
        /// In grouped mode this rebuilds the group buttons from the table; in "all goods" mode it
        /// moves up one level, and does nothing at a group with no Parent. In the ungrouped mode
        /// there is nothing to go back to.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (rdoMoreUsageWithGroup.Checked)
            {
                CreateButtons_WithGroups_MoreUsage();
            }
            if (rdoAll.Checked && _lastGroup != null && _lastGroup.Parent != null)
            {
                CreateButtons_Groups_All(_lastGroup.Parent);
            }
        }

        /// <summary>
        /// In "all goods" mode MyTag holds either a Group object, which opens that group's children
        /// and goods, or a Good object, which is handed straight to SelectedGood.
        /// </summary>
        private void uiButton_AllGroup_Click(object sender, EventArgs e)
        {
            MoreUsageGoodButton moreUsageGoodButton = sender as MoreUsageGoodButton;
            if (moreUsageGoodButton != null && moreUsageGoodButton.MyTag != null)
            {
                Group groupInfo = moreUsageGoodButton.MyTag as Group;
                Good goodInfo = moreUsageGoodButton.MyTag as Good;
                if (groupInfo != null)
                {
                    CreateButtons_Groups_All(groupInfo);
                }
                if (goodInfo != null)
                {
                    OnSelectedGood(goodInfo);
                }
            }
        }

        /// <summary>
        /// Only the option that became checked refreshes, so switching options runs the refresh
        /// once rather than once per changed radio.
        /// </summary>
        private void rdoMoreUsageWithGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMoreUsageWithGroup.Checked)
            {
                btnRefresh0.PerformClick();
            }
        }

        private void rdoMoreUsageWithoutGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMoreUsageWithoutGroup.Checked)
            {
                btnRefresh0.PerformClick();
            }
        }

        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAll.Checked)
            {
                btnRefresh0.PerformClick();
            }
        }

        private void flpGoods_MouseWheel(object sender, MouseEventArgs e)
        {
            DoScroll(isGroup: false);
        }

        private void flpGoods_Scroll(object sender, ScrollEventArgs e)
        {
            DoScroll(isGroup: false);
        }

        /// <summary>
        /// Recomputes the page size for the new panel size; CreateButton continues from _goodIndex,
        /// so it appends another page rather than rebuilding, and returns at once if every record
        /// is shown.
        /// </summary>
        private void flpGoods_SizeChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvent)
            {
                _goodMax = GetMaxButtonCount(isGroup: false);
                CreateButton(isGroup: false);
            }
        }

        private void flpGroups_MouseWheel(object sender, MouseEventArgs e)
        {
            DoScroll(isGroup: true);
        }

        private void flpGroups_Scroll(object sender, ScrollEventArgs e)
        {
            DoScroll(isGroup: true);
        }

        private void flpGroups_SizeChanged(object sender, EventArgs e)
        {
            if (_bRaiseEvent)
            {
                _groupMax = GetMaxButtonCount(isGroup: true);
                CreateButton(isGroup: true);
                // Stores the group panel height, changed by dragging the splitter, so the Load
                // handler can restore it next time.
                Properties.Settings.Default.ShowMoreUsageGoodSaleSplite1 = flpGroups.Size.Height;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Pages in more buttons when the scroll position reaches the bottom, that is when
        /// VerticalScroll.Value is at least Maximum minus the panel height. After CreateButton the
        /// page size equals the number of buttons just added, so Count minus that value is the
        /// index of the first new button, which receives focus. For example, with 30 buttons and a
        /// new page of 15, Count is 45 and index 30 is focused.
        /// </summary>
        private void DoScroll(bool isGroup)
        {
            if (isGroup)
            {
                if (_groupIndex == _groupButtonInfo.Count)
                {
                    return;
                }
                int groupScrollLimit = flpGroups.VerticalScroll.Maximum - flpGroups.Size.Height;
                if (flpGroups.VerticalScroll.Value >= groupScrollLimit)
                {
                    CreateButton(isGroup);
                    try
                    {
                        // An empty catch drops any exception from the focus call, such as an index
                        // outside the control list.
                        flpGroups.Controls[flpGroups.Controls.Count - _groupMax].Focus();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                if (_goodIndex == _goodButtonInfo.Count)
                {
                    return;
                }
                int goodScrollLimit = flpGoods.VerticalScroll.Maximum - flpGoods.Size.Height;
                if (flpGoods.VerticalScroll.Value >= goodScrollLimit)
                {
                    CreateButton(isGroup);
                    try
                    {
                        flpGoods.Controls[flpGoods.Controls.Count - _goodMax].Focus();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Builds one group button per distinct GroupID in table order; rows whose GroupID is not a
        /// Guid (for example DBNull) are skipped. Its buttons use uiButton_Group_MoreUsage_Click.
        /// On an empty table the new empty list makes ClearList remove the old group buttons.
        /// Exceptions are logged and not rethrown, so the panels keep whatever state they reached.
        /// </summary>
        public void CreateButtons_WithGroups_MoreUsage()
        {
            try
            {
                splitter1.Visible = flpGroups.Visible = true;
                _groupButtonInfo = new ArrayList();
                DataTable table = OtherTables.MoreUsageGoodsClass.GetTable();
                if (table == null || table.Rows.Count < 1)
                {
                    ClearList(isGroup: true);
                    return;
                }
                ArrayList addedGroupIds = new ArrayList();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (!(table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.GroupID.ToString()] is Guid))
                    {
                        continue;
                    }
                    Guid item = (Guid)table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.GroupID.ToString()];
                    bool isNew = true;
                    for (int j = 0; j < addedGroupIds.Count; j++)
                    {
                        if ((Guid)addedGroupIds[j] == item)
                        {
                            isNew = false;
                            break;
                        }
                    }
                    if (isNew)
                    {
                        string groupName = string.Empty;
                        if (table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.GroupName.ToString()] != null)
                        {
                            groupName = table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.GroupName.ToString()].ToString();
                        }
                        string tree = string.Empty;
                        if (table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.Tree.ToString()] != null)
                        {
                            tree = table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.Tree.ToString()].ToString();
                        }
                        CreateClassInfoCollection(item, item.ToString(), groupName, tree, isGroup: true, string.Empty, ButtonEvent.uiButton_Group_MoreUsage_Click);
                        addedGroupIds.Add(item);
                    }
                }
                CreateButton(isGroup: true);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ShowMoreUsageGoodsUserControl", "CreateButtons_WithGroups_MoreUsage", ex, false);
            }
        }

        /// <summary>
        /// Builds one good button per table row with a Guid GoodID, without removing duplicates, so
        /// a good listed under several groups appears several times. It also hides the group panel
        /// and splitter; exceptions are logged, not rethrown.
        /// </summary>
        public void CreateButtons_WithoutGroups_MoreUsage()
        {
            try
            {
                splitter1.Visible = flpGroups.Visible = false;
                _goodButtonInfo = new ArrayList();
                DataTable table = OtherTables.MoreUsageGoodsClass.GetTable();
                if (table == null || table.Rows.Count < 1)
                {
                    ClearList(isGroup: false);
                    return;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.GoodID.ToString()] is Guid)
                    {
                        string goodName = string.Empty;
                        if (table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.GoodName.ToString()] != null)
                        {
                            goodName = table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.GoodName.ToString()].ToString();
                        }
                        string tree = string.Empty;
                        if (table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.Tree.ToString()] != null)
                        {
                            tree = table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.Tree.ToString()].ToString();
                        }
                        string imageString = string.Empty;
                        if (table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.Image.ToString()] != null)
                        {
                            imageString = table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.Image.ToString()].ToString();
                        }
                        Guid guid = (Guid)table.Rows[i][OtherTables.MoreUsageGoodsClass.Fields.GoodID.ToString()];
                        CreateClassInfoCollection(guid, guid.ToString(), goodName, tree, isGroup: false, imageString, ButtonEvent.uiButton_Good_Click);
                    }
                }
                CreateButton(isGroup: false);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ShowMoreUsageGoodsUserControl", "CreateButtons_WithoutGroups_MoreUsage", ex, false);
            }
        }

        /// <summary>
        /// Shows the child groups and goods of the given group, remembering it in _lastGroup for
        /// the back button. Both record lists are reset first. The group panel is rebuilt only when
        /// the group has children, so opening a leaf group keeps the previous group buttons
        /// visible. When there are no goods, the else branch clears the goods panel. A null group
        /// adds nothing.
        /// </summary>
        private void CreateButtons_Groups_All(Group group)
        {
            try
            {
                splitter1.Visible = flpGroups.Visible = true;
                _goodButtonInfo = new ArrayList();
                _groupButtonInfo = new ArrayList();
                string tree = string.Empty;
                if (group != null)
                {
                    _lastGroup = group;
                    tree = Group.GetTree(group, oneRow: false);
                }
                // Every child group and every good in this view uses uiButton_AllGroup_Click,
                // which tells them apart by the type of MyTag.
                if (group != null && group.GetChilds() != null && group.Childs.Count > 0)
                {
                    foreach (Group child in group.Childs)
                    {
                        CreateClassInfoCollection(child, child.GroupID.ToString(), child.GroupName, tree, isGroup: true, string.Empty, ButtonEvent.uiButton_AllGroup_Click);
                    }
                    CreateButton(isGroup: true);
                }
                if (group != null && group.Goods != null && group.Goods.Count > 0)
                {
                    foreach (Good good in group.Goods)
                    {
                        CreateClassInfoCollection(good, good.GoodID.ToString(), good.GoodName, tree, isGroup: false, good.ImageString, ButtonEvent.uiButton_AllGroup_Click);
                    }
                    CreateButton(isGroup: false);
                }
                else
                {
                    ClearList(isGroup: false);
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("ShowMoreUsageGoodsUserControl", "CreateButtons_Groups_All", ex, false);
            }
        }

        /// <summary>
        /// Raises SelectedGood; with no subscribers the selection is ignored.
        /// </summary>
        public void OnSelectedGood(Good g)
        {
            if (this.SelectedGood != null)
            {
                this.SelectedGood(g);
            }
        }

        /// <summary>
        /// Number of button columns that fit across a panel: width minus 40 when the vertical
        /// scrollbar shows, divided by button width plus 6. For example, 356 wide with a scrollbar
        /// and 100-wide buttons gives 316 / 106 = 2. The result is never below 1.
        /// </summary>
        private int GetMaxColumn(bool isGroup)
        {
            if (isGroup)
            {
                int groupScrollWidth = 0;
                if (flpGroups.VerticalScroll.Visible)
                {
                    groupScrollWidth = 40;
                }
                int groupColumns = (flpGroups.Size.Width - groupScrollWidth) / (_groupButtonWidth + 6);
                if (groupColumns <= 0)
                {
                    groupColumns = 1;
                }
                return groupColumns;
            }
            int goodScrollWidth = 0;
            if (flpGoods.VerticalScroll.Visible)
            {
                goodScrollWidth = 40;
            }
            int goodColumns = (flpGoods.Size.Width - goodScrollWidth) / (_goodButtonWidth + 6);
            if (goodColumns <= 0)
            {
                goodColumns = 1;
            }
            return goodColumns;
        }

        /// <summary>
        /// Centres the buttons by setting the panel's right and top padding. Few buttons (no more
        /// than one row): right padding is half the width minus 4 minus half their total width; for
        /// 356 wide, 2 buttons of 100 this is 178 - 4 - 106 = 68. Otherwise it is half the space
        /// left by full rows, (356 - 3 * 106) / 2 = 19 for 3 columns.
        /// </summary>
        private void ArrangeButtons(bool isGroup)
        {
            int maxColumn = GetMaxColumn(isGroup);
            if (isGroup)
            {
                int groupRightPadding;
                if (flpGroups.Controls.Count <= maxColumn)
                {
                    groupRightPadding = flpGroups.Size.Width / 2 - 4 - flpGroups.Controls.Count * (_groupButtonWidth + 6) / 2;
                }
                else
                {
                    groupRightPadding = (flpGroups.Size.Width - maxColumn * (_groupButtonWidth + 6)) / 2;
                }
                // Rows are the button count divided by columns, rounded up; for 7 buttons in 3
                // columns that is 2 plus 1 for the remainder, so 3 rows.
                int groupRows = 1;
                if (flpGroups.Controls.Count > maxColumn && maxColumn > 0)
                {
                    groupRows = flpGroups.Controls.Count / maxColumn;
                    if (flpGroups.Controls.Count % maxColumn != 0)
                    {
                        groupRows++;
                    }
                }
                // Top padding is half the height minus 1 minus half the rows' height; a 383-high
                // panel with 3 rows of 80 gives 191 - 1 - 120 = 70. With more rows than fit, the
                // value turns negative.
                int groupTopPadding = flpGroups.Size.Height / 2 - 1 - groupRows * _groupButtonHeight / 2;
                flpGroups.Padding = new Padding(0, groupTopPadding, groupRightPadding, 0);
            }
            else
            {
                int goodRightPadding;
                if (flpGoods.Controls.Count <= maxColumn)
                {
                    goodRightPadding = flpGoods.Size.Width / 2 - 4 - flpGoods.Controls.Count * (_goodButtonWidth + 6) / 2;
                }
                else
                {
                    goodRightPadding = (flpGoods.Size.Width - maxColumn * (_goodButtonWidth + 6)) / 2;
                }
                int goodRows = 1;
                if (flpGoods.Controls.Count > maxColumn && maxColumn > 0)
                {
                    goodRows = flpGoods.Controls.Count / maxColumn;
                    if (flpGoods.Controls.Count % maxColumn != 0)
                    {
                        goodRows++;
                    }
                }
                int goodTopPadding = flpGoods.Size.Height / 2 - 1 - goodRows * _goodButtonHeight / 2;
                flpGoods.Padding = new Padding(0, goodTopPadding, goodRightPadding, 0);
            }
        }

        /// <summary>
        /// Page size is columns times one more row than fits, so a page overflows the panel, shows
        /// a scrollbar and lets scroll events load the next page. For 356 x 383 with 100 x 80
        /// buttons: 356 / 106 = 3 columns, 383 / 86 = 4 rows, 3 * 5 = 15 buttons. Unlike
        /// GetMaxColumn, no scrollbar width is subtracted.
        /// </summary>
        private int GetMaxButtonCount(bool isGroup)
        {
            if (isGroup)
            {
                int groupColumns = flpGroups.Size.Width / (_groupButtonWidth + 6);
                if (groupColumns == 0)
                {
                    groupColumns = 1;
                }
                int groupRows = flpGroups.Size.Height / (_groupButtonHeight + 6);
                if (groupRows == 0)
                {
                    groupRows = 1;
                }
                return groupColumns * (groupRows + 1);
            }
            int goodColumns = flpGoods.Size.Width / (_goodButtonWidth + 6);
            if (goodColumns == 0)
            {
                goodColumns = 1;
            }
            int goodRows = flpGoods.Size.Height / (_goodButtonHeight + 6);
            if (goodRows == 0)
            {
                goodRows = 1;
            }
            return goodColumns * (goodRows + 1);
        }

        /// <summary>
        /// Appends a record and resets the paging for that list, so the next CreateButton starts at
        /// the first record and ClearList disposes the old buttons. The page size is recomputed on
        /// every call, with the same result each time.
        /// </summary>
        private void CreateClassInfoCollection(object tag, string name, string text, string tree, bool isGroup, string imageString, ButtonEvent buttonEvent)
        {
            ButtonInfo obj = new ButtonInfo(tag, name, text, tree, isGroup, imageString, buttonEvent);
            if (isGroup)
            {
                _groupButtonInfo.Add(obj);
                _groupIndex = 0;
                _groupMax = GetMaxButtonCount(isGroup);
            }
            else
            {
                _goodButtonInfo.Add(obj);
                _goodIndex = 0;
                _goodMax = GetMaxButtonCount(isGroup);
            }
        }

        /// <summary>
        /// Creates the next page of buttons for one panel from the record list. With 40 records and
        /// a page size of 15, the calls create records 0-14 and 15-29, then cut the page size to 10
        /// for records 30-39. At index 40 further calls return at once; an empty list with index 0
        /// also returns there, leaving old buttons in place.
        /// </summary>
        private void CreateButton(bool isGroup)
        {
            int startIndex = 0;
            int count = 0;
            if (isGroup)
            {
                if (_groupIndex == _groupButtonInfo.Count)
                {
                    return;
                }
                // Handlers are disabled before ClearList so removing buttons does not trigger a
                // resize rebuild.
                _bRaiseEvent = false;
                ClearList(isGroup);
                if (_groupButtonInfo == null || _groupButtonInfo.Count == 0)
                {
                    flpGoods.Visible = true;
                    _bRaiseEvent = true;
                    return;
                }
                if (_groupIndex + _groupMax > _groupButtonInfo.Count)
                {
                    _groupMax = _groupButtonInfo.Count - _groupIndex;
                }
                startIndex = _groupIndex;
                count = _groupMax;
            }
            else
            {
                if (_goodIndex == _goodButtonInfo.Count)
                {
                    return;
                }
                _bRaiseEvent = false;
                ClearList(isGroup);
                if (_goodButtonInfo == null || _goodButtonInfo.Count == 0)
                {
                    flpGoods.Visible = true;
                    _bRaiseEvent = true;
                    return;
                }
                if (_goodIndex + _goodMax > _goodButtonInfo.Count)
                {
                    _goodMax = _goodButtonInfo.Count - _goodIndex;
                }
                startIndex = _goodIndex;
                count = _goodMax;
            }
            for (int i = startIndex; i < startIndex + count; i++)
            {
                ButtonInfo buttonInfo;
                if (isGroup)
                {
                    buttonInfo = (ButtonInfo)_groupButtonInfo[i];
                }
                else
                {
                    buttonInfo = (ButtonInfo)_goodButtonInfo[i];
                }

                // Each button stores the record's Tag in MyTag, which the click handlers read
                // back: a Guid in the more-usage modes, a Group or Good in "all goods" mode.
                MoreUsageGoodButton moreUsageGoodButton = new MoreUsageGoodButton(buttonInfo.IsGroup);
                moreUsageGoodButton.Tag = "N";
                moreUsageGoodButton.RightToLeft = RightToLeft.Yes;
                moreUsageGoodButton.ImageHorizontalAlignment = ImageHorizontalAlignment.Near;
                moreUsageGoodButton.ImageSize = new Size(100, 100);
                moreUsageGoodButton.Location = new Point(212, 3);
                moreUsageGoodButton.Name = "btn_" + buttonInfo.Name + "0";
                moreUsageGoodButton.MyTag = buttonInfo.Tag;
                if (isGroup)
                {
                    moreUsageGoodButton.Size = new Size(_groupButtonWidth, _groupButtonHeight);
                }
                else
                {
                    moreUsageGoodButton.Size = new Size(_goodButtonWidth, _goodButtonHeight);
                }
                moreUsageGoodButton.TabIndex = 0;
                moreUsageGoodButton.Text = buttonInfo.Text;
                // Only records with a non-empty image string get an image; when decoding yields
                // one, the image is shrunk to 50 x 40 on the near side with the text moved to the
                // bottom.
                if (buttonInfo.ImageString != string.Empty)
                {
                    moreUsageGoodButton.Image = ValvoToUtilityClass.GetImage(buttonInfo.ImageString);
                    if (moreUsageGoodButton.Image != null)
                    {
                        moreUsageGoodButton.ImageHorizontalAlignment = ImageHorizontalAlignment.Near;
                        moreUsageGoodButton.ImageVerticalAlignment = ImageVerticalAlignment.Center;
                        moreUsageGoodButton.ImageSize = new Size(50, 40);
                        moreUsageGoodButton.TextVerticalAlignment = TextAlignment.Far;
                    }
                }
                // Group and good buttons differ only in visual style, which is how the two kinds
                // look different.
                if (buttonInfo.IsGroup)
                {
                    moreUsageGoodButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
                }
                else
                {
                    moreUsageGoodButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
                }
                switch (buttonInfo.ButtonEvent)
                {
                    case ButtonEvent.uiButton_AllGroup_Click:
                        moreUsageGoodButton.Click += uiButton_AllGroup_Click;
                        break;
                    case ButtonEvent.uiButton_Good_Click:
                        moreUsageGoodButton.Click += uiButton_Good_Click;
                        break;
                    case ButtonEvent.uiButton_Group_MoreUsage_Click:
                        moreUsageGoodButton.Click += uiButton_Group_MoreUsage_Click;
                        break;
                }
                if (isGroup)
                {
                    flpGroups.Controls.Add(moreUsageGoodButton);
                }
                else
                {
                    flpGoods.Controls.Add(moreUsageGoodButton);
                }
            }
            // Handlers are re-enabled and the index advances by the page just created, which marks
            // where the next scroll or resize continues.
            _bRaiseEvent = true;
            if (isGroup)
            {
                _groupIndex += _groupMax;
            }
            else
            {
                _goodIndex += _goodMax;
            }
            // In quick sale mode no centring padding is applied, so buttons keep the panel's
            // existing padding.
            if (!IsForQuickSale)
            {
                ArrangeButtons(isGroup);
            }
        }

        /// <summary>
        /// Removes buttons only when a list is being shown from the start (empty list or index 0);
        /// otherwise it leaves them so CreateButton appends. Disposing a child takes it out of
        /// Controls, so the loop runs from the last index down to keep the remaining indices valid.
        /// The panel is hidden while this happens and shown again afterwards. Any exception is
        /// swallowed.
        /// </summary>
        private void ClearList(bool isGroup)
        {
            try
            {
                if (isGroup)
                {
                    if (_groupButtonInfo == null || _groupButtonInfo.Count == 0 || _groupIndex == 0)
                    {
                        flpGroups.Visible = false;
                        for (int groupControlIndex = flpGroups.Controls.Count - 1; groupControlIndex >= 0; groupControlIndex--)
                        {
                            flpGroups.Controls[groupControlIndex].Dispose();
                        }

                        flpGroups.Visible = true;
                    }
                }
                else if (_goodButtonInfo == null || _goodButtonInfo.Count == 0 || _goodIndex == 0)
                {
                    flpGoods.Visible = false;
                    for (int goodControlIndex = flpGoods.Controls.Count - 1; goodControlIndex >= 0; goodControlIndex--)
                    {
                        flpGoods.Controls[goodControlIndex].Dispose();
                    }

                    flpGoods.Visible = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes designer components; the buttons inside the panels are disposed with the
        /// control by the base class.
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
        /// Designer layout: controls are added fill-first so that panel1 docks at the top,
        /// flpGroups below it, then the splitter, and flpGoods fills the rest. Dragging the
        /// splitter resizes flpGroups and fires its SizeChanged handler. The grouped more-usage
        /// option starts checked, so the first Load shows that mode.
        /// </summary>
        private void InitializeComponent()
        {
            flpGoods = new FlowLayoutPanel();
            btnBack = new UIButton();
            panel1 = new Panel();
            rdoMoreUsageWithoutGroup = new MyRadioButtonUserControl();
            rdoAll = new MyRadioButtonUserControl();
            rdoMoreUsageWithGroup = new MyRadioButtonUserControl();
            label1 = new Label();
            btnRefresh0 = new UIButton();
            flpGroups = new FlowLayoutPanel();
            splitter1 = new Splitter();
            pnlRadio = new Panel();
            pnlButtons = new Panel();
            panel1.SuspendLayout();
            pnlRadio.SuspendLayout();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            flpGoods.AutoScroll = true;
            flpGoods.Dock = DockStyle.Fill;
            flpGoods.Location = new Point(0, 129);
            flpGoods.Name = "flpGoods";
            flpGoods.Size = new Size(356, 383);
            flpGoods.TabIndex = 1;
            flpGoods.Scroll += flpGoods_Scroll;
            flpGoods.SizeChanged += flpGoods_SizeChanged;
            btnBack.Image = Properties.Resources.PreviouseSmall;
            btnBack.ImageSize = new Size(32, 16);
            btnBack.Location = new Point(3, 5);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(30, 23);
            btnBack.TabIndex = 4;
            btnBack.Tag = "N";
            btnBack.ToolTipText = "بازگشت";
            btnBack.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnBack.Click += btnBack_Click;
            panel1.Controls.Add(pnlButtons);
            panel1.Controls.Add(pnlRadio);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(356, 35);
            panel1.TabIndex = 0;
            rdoMoreUsageWithoutGroup.Dock = DockStyle.Right;
            rdoMoreUsageWithoutGroup.Location = new Point(75, 0);
            rdoMoreUsageWithoutGroup.Name = "rdoMoreUsageWithoutGroup";
            rdoMoreUsageWithoutGroup.Size = new Size(95, 33);
            rdoMoreUsageWithoutGroup.TabIndex = 0;
            rdoMoreUsageWithoutGroup.Text = "بدون گروه بندی";
            rdoMoreUsageWithoutGroup.UseVisualStyleBackColor = true;
            rdoMoreUsageWithoutGroup.CheckedChanged += rdoMoreUsageWithoutGroup_CheckedChanged;
            rdoAll.Dock = DockStyle.Right;
            rdoAll.Location = new Point(0, 0);
            rdoAll.Name = "rdoAll";
            rdoAll.Size = new Size(75, 33);
            rdoAll.TabIndex = 2;
            rdoAll.Text = "همه کالاها";
            rdoAll.UseVisualStyleBackColor = true;
            rdoAll.CheckedChanged += rdoAll_CheckedChanged;
            rdoMoreUsageWithGroup.Checked = true;
            rdoMoreUsageWithGroup.Dock = DockStyle.Right;
            rdoMoreUsageWithGroup.Location = new Point(170, 0);
            rdoMoreUsageWithGroup.Name = "rdoMoreUsageWithGroup";
            rdoMoreUsageWithGroup.Size = new Size(86, 33);
            rdoMoreUsageWithGroup.TabIndex = 1;
            rdoMoreUsageWithGroup.TabStop = true;
            rdoMoreUsageWithGroup.Text = "با گروه بندی";
            rdoMoreUsageWithGroup.UseVisualStyleBackColor = true;
            rdoMoreUsageWithGroup.CheckedChanged += rdoMoreUsageWithGroup_CheckedChanged;
            label1.BackColor = Color.Silver;
            label1.Dock = DockStyle.Bottom;
            label1.Location = new Point(0, 33);
            label1.Name = "label1";
            label1.Size = new Size(356, 2);
            label1.TabIndex = 5;
            label1.Text = "label1";
            btnRefresh0.Image = Properties.Resources.Refresh;
            btnRefresh0.ImageSize = new Size(20, 20);
            btnRefresh0.Location = new Point(39, 6);
            btnRefresh0.Name = "btnRefresh0";
            btnRefresh0.Size = new Size(30, 23);
            btnRefresh0.TabIndex = 3;
            btnRefresh0.Tag = "N";
            btnRefresh0.ToolTipText = "به روز رسانی";
            btnRefresh0.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnRefresh0.Click += btnRefresh_Click;
            flpGroups.AutoScroll = true;
            flpGroups.Dock = DockStyle.Top;
            flpGroups.Location = new Point(0, 35);
            flpGroups.Name = "flpGroups";
            flpGroups.Size = new Size(356, 90);
            flpGroups.TabIndex = 2;
            flpGroups.Scroll += flpGroups_Scroll;
            flpGroups.SizeChanged += flpGroups_SizeChanged;
            splitter1.BackColor = Color.DarkGoldenrod;
            splitter1.Dock = DockStyle.Top;
            splitter1.Location = new Point(0, 125);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(356, 4);
            splitter1.TabIndex = 3;
            splitter1.TabStop = false;
            pnlRadio.Controls.Add(rdoAll);
            pnlRadio.Controls.Add(rdoMoreUsageWithoutGroup);
            pnlRadio.Controls.Add(rdoMoreUsageWithGroup);
            pnlRadio.Dock = DockStyle.Right;
            pnlRadio.Location = new Point(100, 0);
            pnlRadio.Name = "pnlRadio";
            pnlRadio.Size = new Size(256, 33);
            pnlRadio.TabIndex = 6;
            pnlButtons.Controls.Add(btnRefresh0);
            pnlButtons.Controls.Add(btnBack);
            pnlButtons.Dock = DockStyle.Right;
            pnlButtons.Location = new Point(24, 0);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(76, 33);
            pnlButtons.TabIndex = 7;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(flpGoods);
            Controls.Add(splitter1);
            Controls.Add(flpGroups);
            Controls.Add(panel1);
            base.Name = "ShowMoreUsageGoodsUserControl";
            base.Size = new Size(356, 512);
            Load += ShowMoreUsageGoodsUserControl_Load;
            panel1.ResumeLayout(performLayout: false);
            pnlRadio.ResumeLayout(performLayout: false);
            pnlButtons.ResumeLayout(performLayout: false);
            ResumeLayout(performLayout: false);
        }
    }
}
