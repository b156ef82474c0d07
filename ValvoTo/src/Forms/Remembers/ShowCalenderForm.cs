/*
 * Shows, adds, changes and deletes the current user's reminders for the day picked in the
 * calendar. OnLoad binds the user list and hooks the calendar's date change to RefreshRemembers,
 * which reloads the day's list and resets the editor through btnNew_Click. Picking a reminder in
 * the list loads it into the editor, records its ID in _id and marks it read. Save inserts when
 * _id is empty and updates otherwise, and both Save and Delete then refresh the list.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Remembers;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Remembers
{
    /// <summary>
    /// The calendar of reminders (RemembersClass): the current user's reminders of the chosen day; a
    /// reminder is set for a time of that day to the checked users, changed or deleted.
    /// </summary>
    public partial class ShowCalenderForm : ForInheritForm
    {
        /// <summary>
        /// Guid.Empty means the editor holds a new reminder, so Save inserts. Otherwise it is the
        /// ID of the loaded reminder, which Save updates and Delete removes.
        /// </summary>
        private Guid _id = Guid.Empty;
        /// <summary>
        /// Set while the list is rebound, so that selection changes raised by the rebinding do not
        /// load a reminder or mark it read.
        /// </summary>
        private bool _binding;

        public ShowCalenderForm()
        {
            InitializeComponent();
            pccDate.CurrentDate = DateTime.Now;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            clbUsers.DataSource = UsersClass.GetAllUsers(true);
            clbUsers.DisplayMember = UsersClass.Fields.UserName.ToString();
            clbUsers.ValueMember = UsersClass.Fields.UserID.ToString();
            // The constructor sets the date before this handler is attached, so only date changes
            // made after loading reload the list.
            pccDate.DateChanged += (s, a) => RefreshRemembers();
            RefreshRemembers();
        }

        private void RefreshRemembers()
        {
            _binding = true;
            lstRemembers.DataSource = RemembersClass.GetRememberOfADay(ValvoToUtilityClass.CurrentUserID, pccDate.CurrentDate);
            lstRemembers.DisplayMember = RemembersClass.RememberFields.Title.ToString();
            lstRemembers.ValueMember = RemembersClass.RememberFields.ID.ToString();
            // Leaves no reminder selected, so the list shows the day without opening any entry.
            lstRemembers.ClearSelected();
            _binding = false;
            // Resets the editor to a new reminder after every reload, including those that follow
            // a save or a delete.
            btnNew_Click(this, EventArgs.Empty);
        }

        private void lstRemembers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, SelectedValue is not a Guid and the editor is left alone.
            if (_binding || !(lstRemembers.SelectedValue is Guid id))
                return;
            DataTable remember = new DataTable(), users = new DataTable();
            RemembersClass.GetRemember(id, ref remember, ref users);
            // An ID with no row found keeps the previous editor contents and _id.
            if (remember.Rows.Count == 0)
                return;
            _id = id;
            txtTitle.Text = remember.Rows[0][RemembersClass.RememberFields.Title.ToString()].ToString();
            txtText.Text = remember.Rows[0][RemembersClass.RememberFields.Text.ToString()].ToString();
            // Only the time of day in the picker matters, because Save joins it to the calendar's
            // date.
            if (remember.Rows[0][RemembersClass.RememberFields.Date.ToString()] is DateTime date)
                dtpTime.Value = date;
            // A user is checked when a row with that user's ID is among the reminder's users. The
            // ID is compared as a quoted string in the row filter.
            for (int i = 0; i < clbUsers.Items.Count; i++)
                clbUsers.SetItemChecked(i, users.Select(RemembersClass.ConRememberAndUserFields.UserID + " = '" + ((DataRowView)clbUsers.Items[i])[UsersClass.Fields.UserID.ToString()] + "'").Length > 0);
            RemembersClass.MarkAsRead(id);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            _id = Guid.Empty;
            txtTitle.Text = txtText.Text = string.Empty;
            // A new reminder is for its writer unless another choice is made.
            for (int i = 0; i < clbUsers.Items.Count; i++)
                clbUsers.SetItemChecked(i, ((DataRowView)clbUsers.Items[i])[UsersClass.Fields.UserID.ToString()].Equals(ValvoToUtilityClass.CurrentUserID));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ArrayList usersIDs = new ArrayList();
            foreach (DataRowView user in clbUsers.CheckedItems)
                usersIDs.Add(user[UsersClass.Fields.UserID.ToString()]);
            // For example, a calendar date of day D and a picker time of 14:30 give D at 14:30.
            // The picker's own date part is dropped.
            DateTime date = pccDate.CurrentDate.Date + dtpTime.Value.TimeOfDay;
            // On failure the method returns before the refresh, so the editor keeps the entered
            // text for correction.
            MethodReturn mr = _id == Guid.Empty ? RemembersClass.Insert(txtTitle.Text, txtText.Text, date, usersIDs) : RemembersClass.Update(_id, txtTitle.Text, txtText.Text, date, usersIDs);
            if (!mr.WorkProperly)
            {
                MyMessageBox.Show(mr.Message, "یادآوری ها", MyMessageBoxIcon.Error);
                return;
            }
            RefreshRemembers();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With no reminder loaded, Delete returns without asking.
            if (_id == Guid.Empty || MyMessageBox.Show("آیا مایل به حذف این یادآوری میباشید؟", "یادآوری ها", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) != DialogResult.Yes)
                return;
            MethodReturn mr = RemembersClass.Delete(_id);
            if (!mr.WorkProperly)
                MyMessageBox.Show(mr.Message, "یادآوری ها", MyMessageBoxIcon.Error);
            // The list reloads even when the delete fails.
            RefreshRemembers();
        }
    }
}
