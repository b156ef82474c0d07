/*
 * Shows one of six record kinds (goods, customers, received or paid money, received or paid
 * orders) in a grid, one numbered window of records at a time. RefreshGrid stores the kind and,
 * for goods, the group collection, fetches a total count and passes it to SetCounts, which sets
 * the from/to range. It then calls ShowData, which gives the grid, the permission label and the
 * range to that kind's SetGrid loader. The previous, next, show and show-all buttons change the
 * range and call ShowData again, so RefreshGrid must run first to fix the kind. For goods, a
 * Selected column drives select-all, SelectedGoods and the move of goods to another group. Grid
 * double-clicks, selection changes and group changes are re-raised as this control's own events.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Engin;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.StokTaking;


namespace ValvoTo.UserControls.Global
{
    public partial class EXGRXWithNavigationUserControl : ForInheritUserControl
    {
        /// <summary>
        /// Raised on a grid row double-click and carries the grid's RowActionEventArgs unchanged.
        /// </summary>
        public event EXGRXWithNavigationControlRowDoubleClickEventHandler EXGRXWithNavigationRowDoublClick;
        /// <summary>
        /// Raised on each SelectionChanged of the main grid, which the constructor wires up.
        /// </summary>
        public event EXGRXWithNavigationControlSelectionChangeEventHandler EXGRXWithNavigationControlSelectionChange;
        /// <summary>
        /// Raised by btnChangeGroup_Click once the group dialog is disposed, also when the user
        /// cancels; a failed save or an exception returns before it.
        /// </summary>
        public event EXGRXWithNavigationControlGroupChangedEventHandler EXGRXWithNavigationControlGroupChanged;


        /// <summary>
        /// The kind of record last passed to RefreshGrid; ShowData switches on it to pick the
        /// loader and the permission text.
        /// </summary>
        private ClassesNameEnum _classesName;


        #region " Properties

        /// <summary>
        /// Gives owners direct access to the inner grid.
        /// </summary>
        public ExtendedGridEXView ExtendedGridEXView
        {
            get { return extendedGridEXView1; }
        }

        /// <summary>
        /// The group collection last passed to RefreshGrid for goods. Only the goods branch assigns
        /// it, so other kinds leave the old value. The next call compares against it, and ShowData
        /// reads it.
        /// </summary>
        private object SentObject;

        /// <summary>
        /// Builds a new collection on every read, calling Good.Load once for each row whose
        /// Selected cell reads as true. Each selected row must have a GoodID cell holding a Guid,
        /// or the cast throws.
        /// </summary>
        public GoodCollection SelectedGoods
        {
            get
            {
                var goods = new GoodCollection();
                foreach (var row in extendedGridEXView1.MainGridEX.GetRows())
                {
                    var selected = false;
                    // A null cell, or text that does not parse (anything other than "True" or
                    // "False" in any case), leaves selected false, so the row is skipped.
                    if (row.Cells["Selected"].Value != null) bool.TryParse(row.Cells["Selected"].Value.ToString(), out selected);
                    if (!selected) continue;

                    var goodId = (Guid)row.Cells[Good.Fields.GoodID.ToString()].Value;
                    goods.Add(Good.Load(goodId));

                }
                return goods;
            }

        }

        #endregion

        #region " Constructor

        public EXGRXWithNavigationUserControl()
        {
            InitializeComponent();
            // Forwards grid selection changes to EXGRXWithNavigationControlSelectionChange.
            this.extendedGridEXView1.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
        }

        #endregion

        #region " Events

        private void EXGRXWithNavigationUserControl_Load(object sender, EventArgs e)
        { }

        private void btnShow_Click(object sender, EventArgs e)
        {
            ShowData(false, false);
        }

        /// <summary>
        /// Moves the window back by its own width. Example: from 101, to 200 gives additional 100,
        /// so from becomes 1 and to becomes 100. From is lowered first, because
        /// nudFrom_ValueChanged then lowers nudTo.Minimum, which makes room for to to go down.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            int additional = (int)nudTo.Value - (int)nudFrom.Value;
            additional++;
            // Minimum is above zero only when SetCounts saw a positive count, so an empty list
            // skips the move.
            if (nudFrom.Minimum > 0)
            {
                // Clamps at the first record. Example: from 51, to 150 gives additional 100, so
                // from becomes 1 and to becomes 50.
                if (nudFrom.Value - additional < 1)
                {
                    nudFrom.Value = 1;
                }
                else
                {
                    nudFrom.Value = nudFrom.Value - additional;
                }
            }
            // To moves back only if it stays above from. Example: from 1, to 100 leaves to at 100,
            // because 100 - 100 = 0 is not above 1.
            if (nudTo.Minimum > 0 && nudTo.Value - additional > nudFrom.Value)
            {
                nudTo.Value = nudTo.Value - additional;
            }
            ShowData(false, false);
        }

        /// <summary>
        /// Moves the window forward by its width. Example with a count of 250: from 1, to 100
        /// becomes 101 to 200, and the next click gives 201 to 250. To is raised before from, so to
        /// stays at or above the nudTo.Minimum that nudFrom_ValueChanged sets.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            int additional = (int)nudTo.Value - (int)nudFrom.Value;
            additional++;

            if (nudTo.Minimum > 0)
            {
                // Clamps to the total count held in Maximum.
                if (nudTo.Value + additional <= nudTo.Maximum)
                {
                    nudTo.Value = nudTo.Value + additional;
                }
                else
                {
                    nudTo.Value = nudTo.Maximum;
                }
            }

            // From moves forward only while it stays below the new to.
            if (nudFrom.Minimum > 0 && nudFrom.Value + additional < nudTo.Value)
            {
                nudFrom.Value = nudFrom.Value + additional;
            }
            ShowData(false, false);
        }

        /// <summary>
        /// Both values are set to 1 only when the range is exactly 1..1, which SetCounts produces
        /// for a count of one. ShowData then runs with showAll true.
        /// </summary>
        private void btnShowAll_Click(object sender, EventArgs e)
        {
            if (nudFrom.Minimum >= 1 && nudFrom.Maximum <= 1)
            {
                nudFrom.Value = 1;
            }
            if (nudTo.Minimum >= 1 && nudTo.Maximum <= 1)
            {
                nudTo.Value = 1;
            }

            ShowData(true, false);
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            OnExgrxWithNavigationUserRowDoublClick(e);
        }

        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            OnExgrxWithNavigationControlSelectionChange(e);
        }

        /// <summary>
        /// Cleared briefly by ShowData so that unchecking select-all does not also write false into
        /// every row.
        /// </summary>
        private bool _bRaiseEvent = true;

        /// <summary>
        /// Copies the check state into the Selected cell of every grid row. Each write is wrapped
        /// in BeginEdit/EndEdit.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent) return;
            foreach (var gridRow in extendedGridEXView1.MainGridEX.GetRows())
            {
                gridRow.BeginEdit();
                gridRow.Cells["Selected"].Value = chkSelectAll.Checked;
                gridRow.EndEdit();
            }
        }

        /// <summary>
        /// Keeps to from going below from; the previous and next buttons depend on this link.
        /// </summary>
        private void nudFrom_ValueChanged(object sender, EventArgs e)
        {
            nudTo.Minimum = nudFrom.Value;
        }

        /// <summary>
        /// Moves the selected goods to the first group picked in SelectGroupForm, after a
        /// stock-taking check and a confirmation. Each good is saved and then passed to
        /// SaleDetailDocClass.ChangeGoodGroup. The loop stops at the first failed save, after
        /// earlier goods have already been saved and passed on.
        /// </summary>
        private void btnChangeGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (StokTakingClass.CheckStokeTaking() == false)
                {
                    MyMessageBox.Show("سیستم در حال انبار گردانی میباشد و امکان تغییر در گروه کالاها وجود ندارد", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }

                // Only the goods grid has a Selected column; for other kinds the click does
                // nothing.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Selected"] == null) return;

                var goods = SelectedGoods;
                if (goods.Count > 0)
                {
                    var selectGroupForm = new SelectGroupForm(false);
                    if (selectGroupForm.ShowDialog() == DialogResult.OK)
                    {
                        if (selectGroupForm.SelectedGroups != null && selectGroupForm.SelectedGroups.Count > 0)
                        {
                            if (MyMessageBox.Show("آیا از انتقال کالاهای انتخاب شده به گروه (" + selectGroupForm.SelectedGroups[0].GroupName + ") اطمینان دارید؟",
                                                  "انتقال کالا", MyMessageBoxButton.YesNo,
                                                  MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                var groups = new GroupCollection();
                                foreach (Good good in goods)
                                {
                                    // Records only the first good's group, read before its GroupID
                                    // is overwritten. That group is refreshed and shown again
                                    // afterwards.
                                    if (groups.Count == 0)
                                    {
                                        groups.Add(good.Group);
                                    }

                                    good.GroupID = selectGroupForm.SelectedGroups[0].GroupID;
                                    var methodReturn = good.Save();
                                    if (!methodReturn.WorkProperly)
                                    {
                                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                                        return;
                                    }
                                    SaleDetailDocClass.ChangeGoodGroup(good.GoodID, selectGroupForm.SelectedGroups[0].GroupID);

                                }

                                if (groups.Count > 0)
                                {
                                    // Refreshes the recorded group's goods before the grid reloads
                                    // with forceRefresh true.
                                    groups[0].RefreshGoods();
                                }

                                MyMessageBox.Show("عملیات انتقال با موفقیت انجام شد", "اتمام انتقال", MyMessageBoxIcon.Information);

                                RefreshGrid(ClassesNameEnum.Good, groups, true);

                            }
                        }
                    }
                    // A failed save returns before this line, so the dialog is not disposed and
                    // the group-changed event is not raised.
                    selectGroupForm.Dispose();

                    OnExgrxWithNavigationControlGroupChanged(new EventArgs());

                }
            }

            catch (Exception er)
            {
                // Any exception in the steps above is logged here and not shown to the user.
                LogExceptions.LogThis("EXGRXWithNavigationUserControl", "ChangeGroup", er, true);
            }
        }

        #endregion

        #region " PublicMethods


        /// <summary>
        /// For goods, a null or empty collection clears the grid and returns before the counts or
        /// the range are touched. The change-group button and the select-all box are visible only
        /// for goods.
        /// </summary>
        public void RefreshGrid(ClassesNameEnum classesName, GroupCollection groups, bool forceRefresh)
        {
            _classesName = classesName;
            var sameObject = false;
            long count = 0;
            if (classesName == ClassesNameEnum.Good)
            {
                btnChangeGroup.Visible = chkSelectAll.Visible = true;
                // Compared before SentObject is replaced; a match makes SetCounts keep the user's
                // current window.
                if (SentObject is GroupCollection && (SentObject as GroupCollection).Equals(groups))
                {
                    sameObject = true;
                }
                SentObject = groups;
                if (groups == null || groups.Count == 0)
                {
                    extendedGridEXView1.MainGridEX.DataSource = null;
                    extendedGridEXView1.MainGridEX.RetrieveStructure();
                    return;
                }
                // Only the goods count depends on the groups; the other kinds count all their
                // records.
                count = Group.GetGoodsCount(groups);
            }
            if (classesName == ClassesNameEnum.Customers)
            {
                btnChangeGroup.Visible = chkSelectAll.Visible = false;
                count = CSClass.GetAllCustomersCount();
            }
            if (classesName == ClassesNameEnum.GetMoney)
            {
                btnChangeGroup.Visible = chkSelectAll.Visible = false;
                count = GetMoneyClass.GetAllMoneyCount();
            }
            if (classesName == ClassesNameEnum.PayMoney)
            {
                btnChangeGroup.Visible = chkSelectAll.Visible = false;
                count = PayMoneyClass.PayAllMoneyCount();
            }
            if (classesName == ClassesNameEnum.GetOrder)
            {
                btnChangeGroup.Visible = chkSelectAll.Visible = false;
                count = GetOrderClass.GetAllOrderCount();
            }
            if (classesName == ClassesNameEnum.PayOrder)
            {
                btnChangeGroup.Visible = chkSelectAll.Visible = false;
                count = PayOrderClass.PayAllOrderCount();
            }

            SetCounts(count, sameObject);
            ShowData(false, forceRefresh);
        }

        /// <summary>
        /// Example: a new goods collection with 250 records gives range 1..250 and window 1..100. A
        /// count of 40 gives window 1..40. A count of 0 gives 0..0, and the arrow buttons then skip
        /// their moves.
        /// </summary>
        private void SetCounts(long count, bool sameObject)
        {
            lblTotalCount.Text = count.ToString();
            // Maximum is set before the values so that the window below fits inside the new range.
            nudTo.Maximum = nudFrom.Maximum = count;
            if (count > 0)
            {
                nudTo.Minimum = nudFrom.Minimum = 1;
            }
            else
            {
                nudTo.Minimum = nudFrom.Minimum = 0;
            }

            if (count > 100)
            {
                // For the same collection with more than 100 records, the user's current window is
                // kept.
                if (!sameObject)
                {
                    nudFrom.Value = 1;
                    nudTo.Value = 100;
                }
            }
            else
            {
                nudFrom.Value = nudFrom.Minimum;
                nudTo.Value = count;
            }
        }


        /// <summary>
        /// Unchecks select-all without writing to the rows, then loads the window for the stored
        /// kind. OnProcess is called with 50 before each load and with 0 after it. The permission
        /// label text is set first, since the loader receives that label.
        /// </summary>
        public void ShowData(bool showAll, bool forceRefresh)
        {
            _bRaiseEvent = false;
            chkSelectAll.Checked = false;
            _bRaiseEvent = true;
            switch (_classesName)
            {
                case ClassesNameEnum.Good:
                    {
                        // Goods need a stored group collection; without one nothing loads and
                        // OnProcess is not called. An empty collection calls OnProcess but leaves
                        // the grid as it is.
                        if (!(SentObject is GroupCollection)) return;
                        OnProcess(50);
                        lblNotPermissionForGoods.Text = "شما اجازه دیدن کالا ها را ندارید";
                        var groups = SentObject as GroupCollection;
                        if (groups.Count > 0)
                        {
                            if (!showAll)
                            {
                                // The first group's SetGrid loads the whole collection passed as
                                // the last argument, limited to the from/to record numbers.
                                groups[0].SetGrid(extendedGridEXView1, lblNotPermissionForGoods, Convert.ToInt64(nudFrom.Value),
                                Convert.ToInt64(nudTo.Value), forceRefresh, true, groups);
                            }
                            else
                            {
                                // For goods, show-all is expressed as a 0..0 range.
                                groups[0].SetGrid(extendedGridEXView1, lblNotPermissionForGoods, 0, 0,
                                forceRefresh, true, groups);
                            }
                        }
                        OnProcess(0);
                    }
                    break;

                case ClassesNameEnum.Customers:
                    {
                        OnProcess(50);
                        lblNotPermissionForGoods.Text = "شما اجازه دیدن مشتریان را ندارید";
                        if (!showAll)
                        {
                            CSClass.SetGridCustomer(extendedGridEXView1, lblNotPermissionForGoods, Convert.ToInt64(nudFrom.Value),
                                Convert.ToInt64(nudTo.Value), false, forceRefresh, false, null);
                        }
                        else
                        {
                            // For customers, show-all passes 0..0 together with a true flag.
                            CSClass.SetGridCustomer(extendedGridEXView1, lblNotPermissionForGoods, 0, 0,
                                true, forceRefresh, false, null);
                        }

                        OnProcess(0);
                    }
                    break;

                case ClassesNameEnum.GetMoney:
                    {
                        OnProcess(50);
                        lblNotPermissionForGoods.Text = "شما اجازه دیدن اسناد دریافت نقدی را ندارید";
                        if (!showAll)
                        {
                            GetMoneyClass.SetGrid(extendedGridEXView1, lblNotPermissionForGoods, Convert.ToInt64(nudFrom.Value),
                                Convert.ToInt64(nudTo.Value), false, forceRefresh, false, null);
                        }
                        else
                        {
                            // Unlike goods and customers, show-all here keeps the current from/to
                            // values and only passes true in the flag.
                            GetMoneyClass.SetGrid(extendedGridEXView1, lblNotPermissionForGoods, Convert.ToInt64(nudFrom.Value), Convert.ToInt64(nudTo.Value),
                                true, forceRefresh, false, null);
                        }

                        OnProcess(0);
                    }
                    break;

                case ClassesNameEnum.PayMoney:
                    {
                        OnProcess(50);
                        lblNotPermissionForGoods.Text = "شما اجازه دیدن اسناد پرداخت نقدی را ندارید";
                        if (!showAll)
                        {
                            PayMoneyClass.SetGrid(extendedGridEXView1, lblNotPermissionForGoods, Convert.ToInt64(nudFrom.Value),
                                Convert.ToInt64(nudTo.Value), false, forceRefresh, false, null);
                        }
                        else
                        {
                            PayMoneyClass.SetGrid(extendedGridEXView1, lblNotPermissionForGoods, Convert.ToInt64(nudFrom.Value), Convert.ToInt64(nudTo.Value),
                                true, forceRefresh, false, null);
                        }

                        OnProcess(0);
                    }
                    break;

                case ClassesNameEnum.GetOrder:
                    {
                        OnProcess(50);
                        lblNotPermissionForGoods.Text = "شما اجازه دیدن اسناد دریافت حواله را ندارید";
                        if (!showAll)
                        {
                            GetOrderClass.SetGrid(extendedGridEXView1, lblNotPermissionForGoods, Convert.ToInt64(nudFrom.Value),
                                Convert.ToInt64(nudTo.Value), false, forceRefresh, false, null);
                        }
                        else
                        {
                            GetOrderClass.SetGrid(extendedGridEXView1, lblNotPermissionForGoods, Convert.ToInt64(nudFrom.Value), Convert.ToInt64(nudTo.Value),
                                true, forceRefresh, false, null);
                        }

                        OnProcess(0);
                    }
                    break;

                case ClassesNameEnum.PayOrder:
                    {
                        OnProcess(50);
                        lblNotPermissionForGoods.Text = "شما اجازه دیدن اسناد پرداخت حواله را ندارید";
                        if (!showAll)
                        {
                            PayOrderClass.SetGrid(extendedGridEXView1, lblNotPermissionForGoods, Convert.ToInt64(nudFrom.Value),
                                Convert.ToInt64(nudTo.Value), false, forceRefresh, false, null);
                        }
                        else
                        {
                            PayOrderClass.SetGrid(extendedGridEXView1, lblNotPermissionForGoods, Convert.ToInt64(nudFrom.Value), Convert.ToInt64(nudTo.Value),
                                true, forceRefresh, false, null);
                        }

                        OnProcess(0);
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region " Raise Event Methods

        /// <summary>
        /// Checks for subscribers first, because invoking a null event throws.
        /// </summary>
        private void OnExgrxWithNavigationUserRowDoublClick(RowActionEventArgs e)
        {
            if (EXGRXWithNavigationRowDoublClick != null)
            {
                EXGRXWithNavigationRowDoublClick(this, e);
            }
        }

        /// <summary>
        /// Public, so owners can raise the selection event themselves as well.
        /// </summary>
        public void OnExgrxWithNavigationControlSelectionChange(EventArgs e)
        {
            if (EXGRXWithNavigationControlSelectionChange != null)
            {
                EXGRXWithNavigationControlSelectionChange(this, e);
            }
        }

        /// <summary>
        /// Public like the selection raiser; btnChangeGroup_Click calls it once a group change
        /// finishes.
        /// </summary>
        public void OnExgrxWithNavigationControlGroupChanged(EventArgs e)
        {
            if (EXGRXWithNavigationControlGroupChanged != null)
            {
                EXGRXWithNavigationControlGroupChanged(this, e);
            }
        }

        #endregion
    }
}
