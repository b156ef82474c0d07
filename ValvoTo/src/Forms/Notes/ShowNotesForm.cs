/*
 * Lists the notes of the current user, loads the selected one into the editor, and saves the
 * editor as a new or changed note for the checked users, or deletes it. _id records which note the
 * editor holds, with Guid.Empty meaning a new one. Each successful save, and every delete attempt,
 * calls RefreshNotes, which rebinds the list and then clears the editor through btnNew_Click.
 * _binding keeps the selection handler quiet while the list is rebound.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Notes;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Notes
{
    /// <summary>
    /// The notes sent to the current user (NotesClass): opening one marks it read; a note is written
    /// to the checked users, changed or deleted.
    /// </summary>
    public partial class ShowNotesForm : ForInheritForm
    {
        /// <summary>
        /// Guid.Empty makes Save call Insert and makes Delete do nothing; any other value is the
        /// note that Update or Delete acts on.
        /// </summary>
        private Guid _id = Guid.Empty;
        /// <summary>
        /// Rebinding the list raises SelectedIndexChanged, which would otherwise load a note and
        /// mark it read without the user opening it.
        /// </summary>
        private bool _binding;

        public ShowNotesForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The users are bound before RefreshNotes because btnNew_Click walks the items of
            // clbUsers.
            clbUsers.DataSource = UsersClass.GetAllUsers(true);
            clbUsers.DisplayMember = UsersClass.Fields.UserName.ToString();
            clbUsers.ValueMember = UsersClass.Fields.UserID.ToString();
            RefreshNotes();
        }

        private void RefreshNotes()
        {
            _binding = true;
            lstNotes.DataSource = NotesClass.GetAllNotesOfUser(ValvoToUtilityClass.CurrentUserID, true);
            lstNotes.DisplayMember = NotesClass.NoteFields.Title.ToString();
            lstNotes.ValueMember = NotesClass.NoteFields.ID.ToString();
            // No note stays selected after rebinding, which matches the cleared editor.
            lstNotes.ClearSelected();
            _binding = false;
            btnNew_Click(this, EventArgs.Empty);
        }

        private void lstNotes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_binding || !(lstNotes.SelectedValue is Guid id))
                return;
            DataTable note = new DataTable(), users = new DataTable();
            NotesClass.GetNote(id, ref note, ref users);
            // If the note is not found, the editor keeps its previous text and _id.
            if (note.Rows.Count == 0)
                return;
            _id = id;
            txtTitle.Text = note.Rows[0][NotesClass.NoteFields.Title.ToString()].ToString();
            txtText.Text = note.Rows[0][NotesClass.NoteFields.Text.ToString()].ToString();
            // Each user is checked when the note's users table holds a row with that user's ID.
            for (int i = 0; i < clbUsers.Items.Count; i++)
                clbUsers.SetItemChecked(i, users.Select(NotesClass.ConNoteAndUserFields.UserID + " = '" + ((DataRowView)clbUsers.Items[i])[UsersClass.Fields.UserID.ToString()] + "'").Length > 0);
            // Runs only after the note has been found and shown.
            NotesClass.MarkAsRead(id);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            _id = Guid.Empty;
            txtTitle.Text = txtText.Text = string.Empty;
            // A new note goes to its writer unless another choice is made.
            for (int i = 0; i < clbUsers.Items.Count; i++)
                clbUsers.SetItemChecked(i, ((DataRowView)clbUsers.Items[i])[UsersClass.Fields.UserID.ToString()].Equals(ValvoToUtilityClass.CurrentUserID));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // If no user is checked, an empty list is passed on as it is.
            ArrayList usersIDs = new ArrayList();
            foreach (DataRowView user in clbUsers.CheckedItems)
                usersIDs.Add(user[UsersClass.Fields.UserID.ToString()]);
            MethodReturn mr = _id == Guid.Empty ? NotesClass.Insert(txtTitle.Text, txtText.Text, usersIDs) : NotesClass.Update(_id, txtTitle.Text, txtText.Text, usersIDs);
            if (!mr.WorkProperly)
            {
                MyMessageBox.Show(mr.Message, "یادداشت ها", MyMessageBoxIcon.Error);
                return;
            }
            // A failed save returns early and keeps the editor filled so it can be corrected.
            RefreshNotes();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_id == Guid.Empty || MyMessageBox.Show("آیا مایل به حذف این یادداشت میباشید؟", "یادداشت ها", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) != DialogResult.Yes)
                return;
            MethodReturn mr = NotesClass.Delete(_id);
            if (!mr.WorkProperly)
                MyMessageBox.Show(mr.Message, "یادداشت ها", MyMessageBoxIcon.Error);
            // Refreshes even after a failed delete, so the editor is cleared either way.
            RefreshNotes();
        }
    }
}
