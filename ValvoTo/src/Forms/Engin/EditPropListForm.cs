/*
 * Presents a tree of list groups from which the user picks one, and lets the user create, edit or
 * delete lists and their items through ManageTinyClass dialogs opened from the bottom buttons.
 * Every edit handler sets CheckUserPermission.FromApplication to true while it runs and clears it
 * in a finally block, so the flag is reset even when a dialog or delete throws. After each dialog
 * closes, the tree is refreshed, and when the touched item belongs to the units list group, that
 * group's goods are reloaded as well. OK copies the tree's selection into SelectedGroup, and both
 * OK and Cancel raise the static ListChanged event.
 */
using System;
using System.Windows.Forms;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Engin
{
    public partial class EditPropListForm : Global.ForInheritForm
    {
        /// <summary>
        /// Static, so a subscriber hears from every instance of this form, not just the one it
        /// opened.
        /// </summary>
        public static event ListChangedEventHandler ListChanged;

        private void OnListChanged()
        {
            if (ListChanged != null) ListChanged();
        }

        /// <summary>
        /// A null property, or one whose RefrenceToGroupID is Guid.Empty, leaves the tree with no
        /// preselected group; allowAddNewList only enables or disables the new-list button.
        /// </summary>
        public EditPropListForm(Classes.Goods.Property property, bool allowAddNewList)
        {
            InitializeComponent();
            // The tree is filled with the lists before the preselection below, so the group being
            // selected is set on an already loaded tree.
            showGoodGroupsUserControl1.Refresh(Classes.Global.BaseObjects.Lists);
            if (property != null && property.RefrenceToGroupID != Guid.Empty)
                showGoodGroupsUserControl1.SelectedGroup = Classes.Goods.Group.Load(property.RefrenceToGroupID);
            btnNewList.Enabled = allowAddNewList;
        }

        public Classes.Goods.Group SelectedGroup { get; set; }

        private void ShowGoodGroupsForm_Load(object sender, EventArgs e)
        {
            showGoodGroupsUserControl1.AllowSelectLeve = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Stays null if nothing is selected in the tree; callers read it after ShowDialog
            // returns OK, and setting DialogResult closes the modal form.
            SelectedGroup = showGoodGroupsUserControl1.SelectedGroup;
            OnListChanged();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Listeners are notified on this path too, so lists added, edited or deleted through
            // the other buttons reach them even when no group is chosen.
            OnListChanged();
            DialogResult = DialogResult.Cancel;
        }

        private void btnNewList_Click(object sender, EventArgs e)
        {
            try
            {
                Classes.Global.CheckUserPermission.FromApplication = true;
                // An empty name with Guid.Empty opens the dialog for a new list group; the edit
                // path passes an existing group's name and ID instead.
                var manageTinyClassForm = new Global.ManageTinyClass(Global.ManageTinyClass.ClassesType.ListsGroup, string.Empty, Guid.Empty);
                manageTinyClassForm.ShowDialog();
                showGoodGroupsUserControl1.Refresh();
                // If the dialog was closed without saving a Group, the selection is left as the
                // refresh set it.
                if (manageTinyClassForm.SavedObject is Classes.Goods.Group)
                    showGoodGroupsUserControl1.SelectedGroup = manageTinyClassForm.SavedObject as Classes.Goods.Group;
                manageTinyClassForm.Dispose();
            }
            finally
            {
                Classes.Global.CheckUserPermission.FromApplication = false;
            }
        }

        private void btnNewItem_Click(object sender, EventArgs e)
        {
            try
            {
                Classes.Global.CheckUserPermission.FromApplication = true;
                if (showGoodGroupsUserControl1.SelectedGroup != null)
                {
                    var good = new Classes.Goods.Good(false, false, false);
                    // Captured before the refresh so the same group can be selected again
                    // afterwards.
                    var parentGroup = showGoodGroupsUserControl1.SelectedGroup;
                    // Ties the new item to the selected list before its editor opens.
                    good.GroupID = parentGroup.GroupID;
                    var manageTinyClassForm = new Global.ManageTinyClass(good);
                    manageTinyClassForm.ShowDialog();
                    // Only the units list keeps a separately loaded set of goods, so only that
                    // group needs reloading here; other lists rely on the tree refresh.
                    if (parentGroup.GroupID == Classes.Global.BaseObjects.UnitsListGroupID) Classes.Global.BaseObjects.UnitsListGroup.RefreshGoods();
                    showGoodGroupsUserControl1.Refresh();
                    showGoodGroupsUserControl1.SelectedGroup = parentGroup;
                    manageTinyClassForm.Dispose();
                }
                else
                {
                    MyMessageBox.Show(Properties.MyStrings.Default.PleaseSelectUserOrGoodGroup,
                        Properties.MyStrings.Default.UserAndGoodGroupIsNull, MyMessageBoxIcon.Error);
                }
            }
            finally
            {
                Classes.Global.CheckUserPermission.FromApplication = false;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Classes.Global.CheckUserPermission.FromApplication = true;
                // Without a selected node carrying a Tag, the button does nothing and shows no
                // message; a Good tag opens the item editor, anything else edits the selected
                // group as a list.
                if (showGoodGroupsUserControl1.SelectedNode != null && showGoodGroupsUserControl1.SelectedNode.Tag != null)
                {
                    if (showGoodGroupsUserControl1.SelectedNode != null && showGoodGroupsUserControl1.SelectedNode.Tag is Classes.Goods.Good)
                    {
                        var manageTinyClassForm = new Global.ManageTinyClass(showGoodGroupsUserControl1.SelectedGood);
                        // If the editor disposed itself while being built, the handler stops; the
                        // finally block still clears the flag.
                        if (manageTinyClassForm.IsDisposed) return;
                        manageTinyClassForm.ShowDialog();
                        if (showGoodGroupsUserControl1.SelectedGood != null &&
                            showGoodGroupsUserControl1.SelectedGood.GroupID == Classes.Global.BaseObjects.UnitsListGroupID) Classes.Global.BaseObjects.UnitsListGroup.RefreshGoods();
                        showGoodGroupsUserControl1.Refresh();
                        manageTinyClassForm.Dispose();
                    }
                    else if (showGoodGroupsUserControl1.SelectedGroup != null)
                    {
                        var manageTinyClassForm = new Global.ManageTinyClass(Global.ManageTinyClass.ClassesType.ListsGroup, showGoodGroupsUserControl1.SelectedGroup.GroupName, showGoodGroupsUserControl1.SelectedGroup.GroupID);
                        manageTinyClassForm.ShowDialog();
                        showGoodGroupsUserControl1.Refresh();
                        manageTinyClassForm.Dispose();
                    }
                }
            }
            finally
            {
                Classes.Global.CheckUserPermission.FromApplication = false;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Classes.Global.CheckUserPermission.FromApplication = true;
                // Confirmation comes before the selection is checked, so answering No returns at
                // once and the finally block still clears the flag.
                if (MyMessageBox.Show(Classes.Global.ValvoToUtilityClass.GetDeleteMessage("آیتم"),
                                      "حذف",
                                      MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)
                    return;

                if (showGoodGroupsUserControl1.SelectedNode != null && showGoodGroupsUserControl1.SelectedNode.Tag != null)
                {
                    var readMessage = new Classes.Global.MethodReturn();
                    if (showGoodGroupsUserControl1.SelectedNode.Tag is Classes.Goods.Good)
                    {
                        readMessage = showGoodGroupsUserControl1.SelectedGood.Delete(true);
                        if (showGoodGroupsUserControl1.SelectedGood != null &&
                            showGoodGroupsUserControl1.SelectedGood.GroupID == Classes.Global.BaseObjects.UnitsListGroupID) Classes.Global.BaseObjects.UnitsListGroup.RefreshGoods();
                    }
                    else if (showGoodGroupsUserControl1.SelectedGroup != null)
                        readMessage = showGoodGroupsUserControl1.SelectedGroup.Delete();

                    // On failure the returned message is shown, or a generic reason when it is
                    // blank; the tree is refreshed only after a successful delete.
                    if (!readMessage.WorkProperly)
                    {
                        if (readMessage.Message.Trim() != string.Empty)
                        {
                            MyMessageBox.Show(readMessage.Message, "خطا", MyMessageBoxIcon.Error);
                        }
                        else
                        {
                            MyMessageBox.Show(Properties.MyStrings.Default.DeleteStopUnknownReason,
                                            "خطا", MyMessageBoxIcon.Error);
                        }
                    }
                    else
                        showGoodGroupsUserControl1.Refresh();
                }
            }
            finally
            {
                Classes.Global.CheckUserPermission.FromApplication = false;
            }
        }
    }
}
