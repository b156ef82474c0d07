using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;

namespace ValvoTo.UserControls.Customers
{
    /// <summary>
    /// Checked list of the customer groups: shows and saves the groups of CustomerID, or gives the
    /// ticked groups (SelectedGroups) to pick customers by.
    /// </summary>
    public class ShowGroupsOfCustomerCHKLUserControl : Global.ForInheritUserControl
    {
        private readonly CheckedListBox lchkGroups = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private Guid _customerID;

        public ShowGroupsOfCustomerCHKLUserControl()
        {
            Controls.Add(lchkGroups);
        }

        /// <summary>
        /// The built-in "all customers" group is listed too when this is set.
        /// </summary>
        public bool LoadAllCustomerGroup { get; set; }

        /// <summary>
        /// Setting a customer ticks that customer's groups (an empty ID clears the ticks).
        /// </summary>
        public Guid CustomerID
        {
            get { return _customerID; }
            set
            {
                _customerID = value;
                if (ValvoToUtilityClass.DesighnMode)
                    return;
                Clear();
                if (value == Guid.Empty)
                    return;
                if (lchkGroups.Items.Count == 0)
                    RefreshList(false);
                DataTable dt = ConCustomerGroupsClass.GetAllCustomerGroups(value, LoadAllCustomerGroup);
                if (dt == null)
                    return;
                foreach (DataRow row in dt.Rows)
                    SetChecked((Guid)row[ConCustomerGroupsClass.Fields.CustomerGroupID.ToString()]);
            }
        }

        /// <summary>
        /// Reloads the groups; keepChecked ticks again the groups that were ticked before.
        /// </summary>
        public void RefreshList(bool keepChecked)
        {
            ArrayList ticked = SelectedGroups();
            lchkGroups.DataSource = null;
            lchkGroups.DataSource = CustomerGroupsClass.GetAllGroups(LoadAllCustomerGroup);
            lchkGroups.DisplayMember = CustomerGroupsClass.Fields.CustomerGroupName.ToString();
            lchkGroups.ValueMember = CustomerGroupsClass.Fields.CustomerGroupID.ToString();
            if (keepChecked)
                foreach (Guid id in ticked)
                    SetChecked(id);
        }

        public void Clear()
        {
            for (int i = 0; i < lchkGroups.Items.Count; i++)
                lchkGroups.SetItemChecked(i, false);
        }

        /// <summary>
        /// IDs (Guid) of the ticked groups.
        /// </summary>
        public ArrayList SelectedGroups()
        {
            var ids = new ArrayList();
            foreach (object item in lchkGroups.CheckedItems)
                if (item is DataRowView row)
                    ids.Add((Guid)row[CustomerGroupsClass.Fields.CustomerGroupID.ToString()]);
            return ids;
        }

        /// <summary>
        /// Makes the ticked groups the customer's groups (the built-in "all customers" group is never
        /// stored). Returns false when no group was stored.
        /// </summary>
        public bool Save(Guid customerID)
        {
            ConCustomerGroupsClass.Delete(customerID);
            bool any = false;
            foreach (Guid id in SelectedGroups())
                if (id != BaseObjects.AllCustomerGroup && ConCustomerGroupsClass.Insert(id, customerID).WorkProperly)
                    any = true;
            return any;
        }

        private void SetChecked(Guid groupID)
        {
            for (int i = 0; i < lchkGroups.Items.Count; i++)
                if (lchkGroups.Items[i] is DataRowView row && (Guid)row[CustomerGroupsClass.Fields.CustomerGroupID.ToString()] == groupID)
                    lchkGroups.SetItemChecked(i, true);
        }
    }
}
