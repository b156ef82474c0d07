/*
 * Lets the user create, edit and delete customer groups, with at most one form open at a time. On
 * load it fills the default-price list, shows all groups and clears the editors for a new group.
 * Picking a group row copies its values into the editors, sets _groupID and lists that group's
 * members. Save inserts when _groupID is Guid.Empty and updates otherwise, after checking the name
 * and that no other group holds the rank. Save and delete both reload the grid and reset the
 * editors, and _bRaiseEvents keeps the selection handler quiet while the grid is rebound.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// Customer groups: name, rank (GroupLevel, one group per rank), the buying amounts that
    /// qualify a customer (in one purchase, within some months, in total) and the group's default
    /// sale price; the members of the selected group are listed below.
    /// </summary>
    public partial class ManageCustomerGroupsForm : ForInheritForm
    {
        /// <summary>
        /// Set by Constructor and cleared in OnClosed, so a closed form is never reused.
        /// </summary>
        private static ManageCustomerGroupsForm _instance;
        /// <summary>
        /// Guid.Empty means the editors hold a new, unsaved group: Save then inserts instead of
        /// updating, and Delete does nothing.
        /// </summary>
        private Guid _groupID = Guid.Empty;
        /// <summary>
        /// False while RefreshGroups rebinds the grid, so selection events raised by the binding do
        /// not load a row into the editors.
        /// </summary>
        private bool _bRaiseEvents = true;
        /// <summary>
        /// Header text keyed by column name, shared by both grids; a column missing here keeps its
        /// bound name as its header.
        /// </summary>
        private static readonly Dictionary<string, string> _captions = new Dictionary<string, string>
        {
            { CustomerGroupsClass.Fields.GroupLevel.ToString(), "ردیف" }, { CustomerGroupsClass.Fields.CustomerGroupName.ToString(), "نام گروه" },
            { CustomerGroupsClass.Fields.OneTimeAmount.ToString(), "مبلغ در یک خرید" }, { CustomerGroupsClass.Fields.Month.ToString(), "ماه" },
            { CustomerGroupsClass.Fields.MonthAmount.ToString(), "مبلغ در ماه" }, { CustomerGroupsClass.Fields.TotalAmount.ToString(), "مبلغ در کل" },
            { CustomerGroupsClass.Fields.Description.ToString(), "توضیحات" }, { CustomerGroupsClass.Fields.CreateDate.ToString(), "تاریخ ساخت" },
            { "PropertyName", "قیمت پیش فرض" }, { CSClass.Fields.CSCode.ToString(), "کد" }, { CSClass.Fields.FullName.ToString(), "نام" },
            { CSClass.Fields.CellPhone.ToString(), "تلفن همراه" }
        };

        public ManageCustomerGroupsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One open instance; a later call brings it to the front.
        /// </summary>
        public static ManageCustomerGroupsForm Constructor()
        {
            // A disposed instance is replaced the same way as a missing one.
            if (_instance == null || _instance.IsDisposed)
                _instance = new ManageCustomerGroupsForm();
            else
                _instance.Activate();
            return _instance;
        }

        private void ManageCustomerGroupsForm_Load(object sender, EventArgs e)
        {
            var prices = PricePropertiesClass.GetAllPriceProperties();
            // With no price properties the combo stays unbound, so SelectedValue is never a Guid
            // and a saved group gets Guid.Empty as its default price.
            if (prices != null && prices.Count > 0)
            {
                cmbDefaultPrice.DataSource = prices;
                cmbDefaultPrice.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbDefaultPrice.ValueMember = Property.PropertyFields.PropertyID.ToString();
            }
            RefreshGroups();
            // Starts in new-group mode, so the rank box already shows the next free rank.
            btnNew_Click(sender, e);
        }

        private void RefreshGroups()
        {
            _bRaiseEvents = false;
            dgvGroups.DataSource = CustomerGroupsClass.GetAllGroups(false);
            foreach (DataGridViewColumn c in dgvGroups.Columns)
            {
                // The ID and DefaultPrice columns are hidden but still read from the DataRowView
                // by the selection handler.
                c.Visible = c.Name != CustomerGroupsClass.Fields.CustomerGroupID.ToString() && c.Name != CustomerGroupsClass.Fields.DefaultPrice.ToString();
                if (_captions.TryGetValue(c.Name, out string caption))
                    c.HeaderText = caption;
            }
            // Leaves no row highlighted, so the editors are not tied to any group after a reload.
            dgvGroups.ClearSelection();
            _bRaiseEvents = true;
        }

        private static void SetValue(NumericUpDown nud, object value)
        {
            // A DBNull or non-numeric value fails the parse and leaves d at 0, which is then
            // clamped to the box's range. For example, a null level shows 1 because nudLevel's
            // minimum is 1.
            decimal.TryParse(value?.ToString(), out decimal d);
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, d));
        }

        private void dgvGroups_SelectionChanged(object sender, EventArgs e)
        {
            // Returns without touching the editors when events are suppressed, when there is no
            // current row, or when the ID cell is not a Guid (for example DBNull).
            if (!_bRaiseEvents || !(dgvGroups.CurrentRow?.DataBoundItem is DataRowView row) || !(row[CustomerGroupsClass.Fields.CustomerGroupID.ToString()] is Guid id))
                return;
            _groupID = id;
            txtName.Text = row[CustomerGroupsClass.Fields.CustomerGroupName.ToString()].ToString();
            txtDescription.Text = row[CustomerGroupsClass.Fields.Description.ToString()].ToString();
            SetValue(nudLevel, row[CustomerGroupsClass.Fields.GroupLevel.ToString()]);
            SetValue(nudOneTimeAmount, row[CustomerGroupsClass.Fields.OneTimeAmount.ToString()]);
            SetValue(nudMonth, row[CustomerGroupsClass.Fields.Month.ToString()]);
            SetValue(nudMonthAmount, row[CustomerGroupsClass.Fields.MonthAmount.ToString()]);
            SetValue(nudTotalAmount, row[CustomerGroupsClass.Fields.TotalAmount.ToString()]);
            // A DBNull default price, or a combo that was never bound, clears the combo selection.
            if (row[CustomerGroupsClass.Fields.DefaultPrice.ToString()] is Guid price && cmbDefaultPrice.DataSource != null)
                cmbDefaultPrice.SelectedValue = price;
            else
                cmbDefaultPrice.SelectedIndex = -1;
            // Members kept on the center server are brought in first (nothing happens without one).
            CSClass.SyncGroupCustomers(_groupID);
            dgvCustomers.DataSource = CustomerGroupsClass.GetAllCustomersOfGroup(_groupID);
            foreach (DataGridViewColumn c in dgvCustomers.Columns)
            {
                // Only the code, name and cell phone of each member are shown.
                c.Visible = c.Name == CSClass.Fields.CSCode.ToString() || c.Name == CSClass.Fields.FullName.ToString() || c.Name == CSClass.Fields.CellPhone.ToString();
                if (_captions.TryGetValue(c.Name, out string caption))
                    c.HeaderText = caption;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            _groupID = Guid.Empty;
            txtName.Text = txtDescription.Text = string.Empty;
            // The chained assignment sets all four amount boxes to 0.
            nudOneTimeAmount.Value = nudMonth.Value = nudMonthAmount.Value = nudTotalAmount.Value = 0;
            // The next rank after the highest one: if the last level is 4, the box shows 5,
            // clamped to 1..1000.
            SetValue(nudLevel, CustomerGroupsClass.GetLastLevel() + 1);
            cmbDefaultPrice.SelectedIndex = -1;
            dgvCustomers.DataSource = null;
            dgvGroups.ClearSelection();
            txtName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == string.Empty)
            {
                MyMessageBox.Show("لطفا نام گروه را وارد نمایید", MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return;
            }
            int level = (int)nudLevel.Value;
            // Refused when the rank is already registered for another group; _groupID is passed so
            // the check knows which group is being saved.
            if (!CustomerGroupsClass.CheckGroupLevel(level, _groupID))
            {
                MyMessageBox.Show("این ردیف برای گروه دیگری ثبت شده است", "گروه مشتریان", MyMessageBoxIcon.Warning);
                return;
            }
            // With no selection, or an unbound combo, the group is saved with Guid.Empty as its
            // default price.
            Guid defaultPrice = cmbDefaultPrice.SelectedValue is Guid price ? price : Guid.Empty;
            // Only the name is trimmed; the description is saved exactly as typed.
            MethodReturn mr = _groupID == Guid.Empty
                ? CustomerGroupsClass.Insert(txtName.Text.Trim(), txtDescription.Text, level, (long)nudOneTimeAmount.Value, (int)nudMonth.Value, (long)nudMonthAmount.Value, (long)nudTotalAmount.Value, defaultPrice)
                : CustomerGroupsClass.Update(_groupID, txtName.Text.Trim(), txtDescription.Text, level, (long)nudOneTimeAmount.Value, (int)nudMonth.Value, (long)nudMonthAmount.Value, (long)nudTotalAmount.Value, defaultPrice);
            if (!mr.WorkProperly)
            {
                // Falls back to a generic message when the save returns no text of its own.
                MyMessageBox.Show(string.IsNullOrEmpty(mr.Message) ? MyStrings.Default.SaveStopUnknownReason : mr.Message, "خطا", MyMessageBoxIcon.Error);
                return;
            }
            RefreshGroups();
            btnNew_Click(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_groupID == Guid.Empty)
                return;
            // Only a Yes answer goes on to the delete.
            if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("گروه"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) != DialogResult.Yes)
                return;
            MethodReturn mr = CustomerGroupsClass.Delete(_groupID);
            if (!mr.WorkProperly)
            {
                MyMessageBox.Show(string.IsNullOrEmpty(mr.Message) ? MyStrings.Default.DeleteStopUnknownReason : mr.Message, "خطا", MyMessageBoxIcon.Error);
                return;
            }
            RefreshGroups();
            btnNew_Click(sender, e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clearing the field makes the next Constructor call build a fresh form.
            _instance = null;
            base.OnClosed(e);
        }
    }
}
