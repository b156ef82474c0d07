/*
 * Shows a tree of goods groups and, on confirmation, creates them in the store. Each node's Tag is
 * turned into a group that is created, merged or skipped depending on what already exists. The two
 * check boxes decide how partial duplicates are merged. Nodes turn green as their groups are
 * saved.
 */
using System;
using ValvoTo.Classes.Global;

namespace ValvoTo.UserControls.Engin
{
    public partial class ShowGroupsBeforCopyUserControl : ValvoTo.UserControls.Global.ForInheritUserControl
    {
        public System.Windows.Forms.TreeView MainTreeView
        {
            get { return treeView1; }
        }

        public ShowGroupsBeforCopyUserControl()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the first top-level node and its descendants are processed.
            CreateGroups(treeView1.Nodes[0], true);
            MyMessageBoxNamespace.MyMessageBox.Show("عملیات ساخت گروه ها انجام شد", "گروه", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
        }

        private void CreateGroups(System.Windows.Forms.TreeNode tn, bool isFirstGroup)
        {
            // The Tag must hold at least four '$'-separated parts: parent ID, group ID, name and
            // code. A GUID or code that fails to parse becomes empty or zero.
            string[] gu = tn.Tag.ToString().Split('$');

            Guid.TryParse(gu[0], out Guid ParentGroupID);
            Guid.TryParse(gu[1], out Guid GroupID);
            string GroupName = gu[2];
            long.TryParse(gu[3], out long GroupCode);

            bool nameRepead = false;
            bool idRepeat = false;
            bool thisValueRepeat = false;

            if (ValvoTo.Classes.Goods.Group.CheckExist(GroupID, GroupName, GroupCode, ref nameRepead, ref idRepeat, ref thisValueRepeat))
            {
                // thisValueRepeat marks a group that already exists as given, and such a group is
                // left as it is. Only the case where just the ID or just the name repeats is
                // merged, and only when its check box is ticked.
                if (!thisValueRepeat)
                {
                    if (idRepeat && !nameRepead && chkMergID.Checked)
                        ValvoTo.Classes.Goods.Group.ChangeGroupID(GroupName, GroupID);

                    if (!idRepeat && nameRepead && chkMergName.Checked)
                    {
                        ValvoTo.Classes.Goods.Group g = ValvoTo.Classes.Goods.Group.Load(GroupID);
                        ValvoTo.Classes.Goods.Group.Update(GroupID, GroupName, g.ParentGroupID, g.InheritParentProperties, g.Active, g.Show, g.UserCanEdit, g.Code);
                    }
                }
            }
            else
            {
                ValvoTo.Classes.Goods.Group p = ValvoTo.Classes.Goods.Group.Load(ParentGroupID);

                // Only the root node may be created without an existing parent. It is then
                // attached under BaseObjects.GoodGroupID.
                if (p != null || isFirstGroup)
                {
                    ValvoTo.Classes.Goods.Group g = new ValvoTo.Classes.Goods.Group();

                    g.GroupName = GroupName;
                    g.InheritParentProperties = true;
                    g.Active = true;
                    g.Show = true;
                    g.UserCanEdit = true;
                    g.Code = GroupCode.ToString();

                    if (p != null)
                        g.ParentGroupID = ParentGroupID;
                    else
                        g.ParentGroupID = ValvoTo.Classes.Global.BaseObjects.GoodGroupID;

                    MethodReturn mr = g.Save();

                    if (!mr.WorkProperly)
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(mr.Message, "گروه", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        // After saving, the inserted row ID and the tree's GroupID are passed to
                        // UpdateID, so child nodes that name this GroupID as their parent can find
                        // it.
                        ValvoTo.Classes.Goods.Group.UpdateID(mr.InsertedRowID, GroupID);
                        tn.ForeColor = System.Drawing.Color.Green;
                    }
                }
                else
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("سرگروه وجود ندارد" + System.Environment.NewLine + ParentGroupID.ToString(),
                        "سرگروه", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                }
            }

            // Children run after their parent whether or not it was created, depth first. Children
            // of a parent that was not created get the missing-parent message.
            for (int i = 0; i < tn.Nodes.Count; i++)
            {
                CreateGroups(tn.Nodes[i], false);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the hosting form. Any exception from the close is ignored.
                ParentForm.Close();
            }
            catch { }
        }
    }
}
