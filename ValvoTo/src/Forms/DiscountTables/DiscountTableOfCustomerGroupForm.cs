/*
 * Edits three kinds of customer-group discount table, chosen in the type combo. Choosing a kind
 * loads its stored percents into _cg and its goods groups into the checked tree. For two of the
 * kinds it also loads the stored date range or month. Percent edits in the group panel are merged
 * into _cg row by row. Save builds a goods-group table from the tree's checked groups and passes
 * it, with _cg and the kind's dates or month, to the matching save call, then reports success or
 * the returned message.
 */
using System;
using System.Data;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Discount;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using TableType = ValvoTo.UserControls.Global.ShowCSGroupsWithPercentBoxUserControl.TableTypeEnum;
using Fields = ValvoTo.Classes.Discount.DiscountTableOfCustomerGroupClass.Fields;

namespace ValvoTo.Forms.DiscountTables
{
    /// <summary>
    /// The discount tables by customer group (DiscountTableOfCustomerGroupClass): for a date range, on
    /// the customer's birthday, or after some months of membership, a percent for each customer group
    /// on the checked goods groups. Constructor hands back the open window instead of a second one.
    /// </summary>
    public partial class DiscountTableOfCustomerGroupForm : ForInheritForm
    {
        /// <summary>
        /// Kept until OnClosed clears it, so Constructor hands back the same window while it is
        /// open.
        /// </summary>
        private static DiscountTableOfCustomerGroupForm _instance;
        /// <summary>
        /// The order matches the three combo items, so a combo index maps straight to its table
        /// kind.
        /// </summary>
        private static readonly TableType[] _types = { TableType.DiscountOfDateRange, TableType.DiscountOfBirthday, TableType.DiscountOfMemberDate };
        /// <summary>
        /// Customer-group percents for the kind on show; replaced on each kind change and passed to
        /// the save call as it stands.
        /// </summary>
        private DataTable _cg;

        public static DiscountTableOfCustomerGroupForm Constructor()
        {
            if (_instance == null)
                _instance = new DiscountTableOfCustomerGroupForm();
            else
                _instance.Activate();
            return _instance;
        }

        public DiscountTableOfCustomerGroupForm()
        {
            InitializeComponent();
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            goodGroups.MainTreeView.CheckBoxes = true;
            // Setting the index raises cmbType_SelectedIndexChanged, which loads the first kind;
            // check boxes are turned on first, so the tree built there shows them.
            cmbType.SelectedIndex = 0;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clears the field only if it still points to this window, so an older window closing
            // does not drop a newer one.
            if (_instance == this)
                _instance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// A combo with nothing selected (index -1) falls back to the date-range kind.
        /// </summary>
        private TableType CurrentType => _types[Math.Max(0, cmbType.SelectedIndex)];

        /// <summary>
        /// Shows the stored table of the chosen kind: group percents, checked goods groups and its range
        /// or month.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            TableType type = CurrentType;
            csGroups.RefreshList(type);
            DataTable gg;
            if (type == TableType.DiscountOfDateRange)
            {
                _cg = DiscountTableOfCustomerGroupClass.GetDiscountOfRangeDateCG();
                gg = DiscountTableOfCustomerGroupClass.GetDiscountOfRangeDateGG();
                DataTable s = DiscountTableOfCustomerGroupClass.GetDiscountOfRangeDateS();
                // Dates are copied only when the first stored row holds DateTime values in both
                // columns; otherwise the pickers keep their current dates.
                if (s != null && s.Rows.Count > 0 && s.Rows[0][Fields.FromDate.ToString()] is DateTime from && s.Rows[0][Fields.ToDate.ToString()] is DateTime to)
                {
                    pccFrom.CurrentDate = from;
                    pccTo.CurrentDate = to;
                }
            }
            else if (type == TableType.DiscountOfBirthday)
            {
                _cg = DiscountTableOfCustomerGroupClass.GetDiscountOfBirthdayCG();
                gg = DiscountTableOfCustomerGroupClass.GetDiscountOfBirthdayGG();
            }
            else
            {
                _cg = DiscountTableOfCustomerGroupClass.GetDiscountOfMemberDateCG();
                gg = DiscountTableOfCustomerGroupClass.GetDiscountOfMemberDateGG();
                DataTable s = DiscountTableOfCustomerGroupClass.GetDiscountOfMemberDateS();
                // The stored month is clamped into 0..600, the picker's range, e.g. 720 becomes
                // 600 and -3 becomes 0; a value that does not parse leaves the picker unchanged.
                if (s != null && s.Rows.Count > 0 && int.TryParse(s.Rows[0][Fields.Month.ToString()].ToString(), out int month))
                    nudMonth.Value = Math.Min(Math.Max(month, 0), (int)nudMonth.Maximum);
            }
            // A missing table, or one without the group column, is replaced by an empty table with
            // the two columns the percent handler writes, so later lookups and row writes have
            // columns to use.
            if (_cg == null || !_cg.Columns.Contains(Fields.CustomerGroupID.ToString()))
            {
                _cg = new DataTable();
                _cg.Columns.Add(Fields.CustomerGroupID.ToString(), typeof(Guid));
                _cg.Columns.Add(Fields.DiscountPercent.ToString(), typeof(int));
            }
            // The goods tree checks the groups of a table with a GroupID column.
            DataTable checkedGroups = new DataTable();
            // Each stored GoodGroupID is copied into this column, and the check list is set before
            // DataSource, so the tree is rebound with those groups checked on every kind change.
            checkedGroups.Columns.Add("GroupID", typeof(Guid));
            if (gg != null && gg.Columns.Contains(Fields.GoodGroupID.ToString()))
                foreach (DataRow row in gg.Rows)
                    checkedGroups.Rows.Add(row[Fields.GoodGroupID.ToString()]);
            goodGroups.SelectThoseGroups = checkedGroups;
            goodGroups.DataSource = BaseObjects.GoodsGroup;
            // Only the date-range kind shows the dates, and only the membership kind shows the
            // month; the birthday kind shows neither.
            pnlDates.Visible = type == TableType.DiscountOfDateRange;
            pnlMonth.Visible = type == TableType.DiscountOfMemberDate;
        }

        private void csGroups_CustomerGroupPercentChange(object o, CustomerGroupPercentChange e)
        {
            // Finds the group's row with a filter on its ID; an existing row is updated in place,
            // otherwise a new row is filled and added, so each group keeps one row.
            DataRow[] rows = _cg.Select(Fields.CustomerGroupID + " = '" + e.GroupID + "'");
            DataRow row = rows.Length > 0 ? rows[0] : _cg.NewRow();
            row[Fields.CustomerGroupID.ToString()] = e.GroupID;
            row[Fields.DiscountPercent.ToString()] = e.Percent;
            if (rows.Length == 0)
                _cg.Rows.Add(row);
        }

        private void btnAllGroups_Click(object sender, EventArgs e)
        {
            // Passes one percent to the group panel, to be set for every group.
            csGroups.AllGroupPercent = (int)nudAllGroups.Value;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataTable gg = new DataTable();
            gg.Columns.Add(Fields.GoodGroupID.ToString(), typeof(Guid));
            // Goods groups are read from the tree at save time, so checks made since loading are
            // saved with the percents in _cg.
            foreach (Group g in goodGroups.SelectedCheckedGroups())
                gg.Rows.Add(g.GroupID);
            TableType type = CurrentType;
            // The chosen kind picks the save call; only the date-range kind passes dates, and only
            // the membership kind passes the month.
            MethodReturn mr = type == TableType.DiscountOfDateRange ? DiscountTableOfCustomerGroupClass.SaveDiscountOfRangeDate(_cg, gg, pccFrom.CurrentDate, pccTo.CurrentDate)
                : type == TableType.DiscountOfBirthday ? DiscountTableOfCustomerGroupClass.SaveDiscountOfBirthday(_cg, gg)
                : DiscountTableOfCustomerGroupClass.SaveDiscountOfMemberDate(_cg, gg, (int)nudMonth.Value);
            // A failure with an empty message shows nothing.
            if (mr.WorkProperly)
                MyMessageBox.Show("جدول تخفیف ذخیره شد", Text, MyMessageBoxIcon.Information);
            else if (mr.Message != string.Empty)
                MyMessageBox.Show(mr.Message, Text, MyMessageBoxIcon.Error);
        }
    }
}
