/*
 * Lists every goods group as an indented row with a discount percent and lets the user set those
 * percents for one customer group at a time. The constructor defines the table's columns, OnLoad
 * fills the rows from the group tree and binds the grid and the customer group list, and choosing
 * a customer group loads its stored discounts into the rows. Saving deletes that customer group's
 * stored discounts and inserts one row per nonzero percent. Constructor keeps a single window
 * open, and OnClosed releases it.
 */
using System;
using System.Data;
using MyMessageBoxNamespace;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Discount;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using Fields = ValvoTo.Classes.Discount.DiscountOfGoodGroupClass.Fields;

namespace ValvoTo.Forms.DiscountTables
{
    /// <summary>
    /// The discount percent of each goods group for a customer group (DiscountOfGoodGroupClass); the
    /// "all customers" group applies to every customer. Constructor hands back the open window.
    /// </summary>
    public partial class DiscountTableOfGoodGroupForm : ForInheritForm
    {
        /// <summary>
        /// Set to null in OnClosed, so the next Constructor call builds a fresh window instead of
        /// activating a closed one.
        /// </summary>
        private static DiscountTableOfGoodGroupForm _instance;
        /// <summary>
        /// One row per goods group; the GoodGroup and Discount column names match the Fields names
        /// so loading and saving can find them by name, while GroupName is only for display.
        /// </summary>
        private readonly DataTable _goodGroups = new DataTable();

        public static DiscountTableOfGoodGroupForm Constructor()
        {
            if (_instance == null)
                _instance = new DiscountTableOfGoodGroupForm();
            else
                _instance.Activate();
            return _instance;
        }

        public DiscountTableOfGoodGroupForm()
        {
            InitializeComponent();
            _goodGroups.Columns.Add(Fields.GoodGroup.ToString(), typeof(Guid));
            _goodGroups.Columns.Add("GroupName", typeof(string));
            _goodGroups.Columns.Add(Fields.Discount.ToString(), typeof(decimal));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AddGroups(BaseObjects.GoodsGroup, string.Empty);
            dgvGoodGroups.DataSource = _goodGroups;
            // The columns were added in the constructor, so binding creates grid columns that can
            // be looked up by name here.
            dgvGoodGroups.Columns[Fields.GoodGroup.ToString()].Visible = false;
            dgvGoodGroups.Columns["GroupName"].HeaderText = "گروه کالا";
            dgvGoodGroups.Columns["GroupName"].ReadOnly = true;
            dgvGoodGroups.Columns[Fields.Discount.ToString()].HeaderText = "درصد تخفیف";
            cmbCSGroups.DisplayMember = CustomerGroupsClass.Fields.CustomerGroupName.ToString();
            cmbCSGroups.ValueMember = CustomerGroupsClass.Fields.CustomerGroupID.ToString();
            // DataSource is set after DisplayMember and ValueMember, so SelectedValue is already a
            // group ID when the selection-changed handler first runs.
            cmbCSGroups.DataSource = CustomerGroupsClass.GetAllGroups(true);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Cleared only when this window is the stored one.
            if (_instance == this)
                _instance = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Lists the goods groups under the given one, each indented under its parent.
        /// </summary>
        private void AddGroups(Group parent, string indent)
        {
            // Depth-first, so each child follows its parent, with four more spaces per level: a
            // grandchild's name gets eight. Every row starts with a discount of 0.
            if (parent == null)
                return;
            foreach (Group g in parent.GetChilds())
            {
                _goodGroups.Rows.Add(g.GroupID, indent + g.GroupName, 0m);
                AddGroups(g, indent + "    ");
            }
        }

        private void cmbCSGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(cmbCSGroups.SelectedValue is Guid csGroup))
                return;
            DataTable discounts = DiscountOfGoodGroupClass.GetDiscountOfCSGroup(csGroup);
            foreach (DataRow row in _goodGroups.Rows)
            {
                // The filter compares GoodGroup with this row's ID as a quoted string; with no
                // stored discounts table nothing matches.
                DataRow[] found = discounts == null ? new DataRow[0] : discounts.Select(Fields.GoodGroup + " = '" + row[Fields.GoodGroup.ToString()] + "'");
                // Unmatched or unreadable values become 0, so rows left from a previously chosen
                // customer group are reset.
                row[Fields.Discount.ToString()] = found.Length > 0 && decimal.TryParse(found[0][Fields.Discount.ToString()].ToString(), out decimal discount) ? discount : 0m;
            }
        }

        /// <summary>
        /// The customer group's rows are replaced by the groups that have a discount.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!(cmbCSGroups.SelectedValue is Guid csGroup) || !CheckUserPermission.CheckPermission(ClassesNameEnum.DiscountTableOfGoodGroup, UserAllowsEnum.AllowUpdate, Text))
                return;
            // Commits the cell being edited so its value reaches the table before it is read.
            dgvGoodGroups.EndEdit();
            // The stored rows are replaced, not merged: zero or cleared cells are skipped, and the
            // first failed insert ends the loop with its message.
            DiscountOfGoodGroupClass.Delete(csGroup);
            foreach (DataRow row in _goodGroups.Rows)
            {
                if (!(row[Fields.Discount.ToString()] is decimal discount) || discount == 0)
                    continue;
                MethodReturn mr = DiscountOfGoodGroupClass.Insert(csGroup, (Guid)row[Fields.GoodGroup.ToString()], discount);
                if (!mr.WorkProperly)
                {
                    MyMessageBox.Show(mr.Message, Text, MyMessageBoxIcon.Error);
                    return;
                }
            }
            MyMessageBox.Show("تخفیفات ذخیره شد", Text, MyMessageBoxIcon.Information);
        }
    }
}
