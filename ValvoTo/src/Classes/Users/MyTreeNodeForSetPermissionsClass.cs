/*
 * A tree node in a permission-setting tree that stands for one class and holds one checkable child
 * for each action the caller offers. The constructor adds a child for show, insert, update or
 * delete only when the matching argument is non-null. A null argument means the action does not
 * apply, while true or false sets the child's starting check state. Each child's Tag records which
 * action it stands for.
 */
using System.Windows.Forms;

namespace ValvoTo.Classes.Users
{
    public class MyTreeNodeForSetPermissionsClass : TreeNode
    {
        private const string _className = "MyTreeNodeForSetPermissionsClass";

        #region Properties

        public ClassesNameEnum ClassesName { get; set; }
        public TreeNodeNature TreeNodeNature { get; set; }
        public new string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        #endregion

        public MyTreeNodeForSetPermissionsClass(string name, string text,
                                                ClassesNameEnum classesName,
                                                bool? allowShow,
                                                bool? allowInsert,
                                                bool? allowDelete,
                                                bool? allowUpdate)
        {
            Name = name;
            Text = text;
            ClassesName = classesName;
            TreeNodeNature = TreeNodeNature.Class;

            // Child keys are the node name followed by the enum member name; for example, a node
            // named Users gets a child keyed UsersAllowSelect.
            if (allowShow != null)
            {
                var node = Nodes.Add(name + UserAllowsEnum.AllowSelect, "نمایش");
                node.Checked = (bool) allowShow;
                node.Tag = TreeNodeNature.Select;
            }

            if (allowInsert != null)
            {
                var node = Nodes.Add(name + UserAllowsEnum.AllowInsert, "افزودن");
                node.Checked = (bool) allowInsert;
                node.Tag = TreeNodeNature.Insert;
            }

            // Update is added before delete, so the children appear in show, insert, update,
            // delete order rather than in parameter order.
            if (allowUpdate != null)
            {
                var node = Nodes.Add(name + UserAllowsEnum.AllowUpdate, "ویرایش");
                node.Checked = (bool) allowUpdate;
                node.Tag = TreeNodeNature.Update;
            }

            if (allowDelete != null)
            {
                var node = Nodes.Add(name + UserAllowsEnum.AllowDelete, "حذف");
                node.Checked = (bool) allowDelete;
                node.Tag = TreeNodeNature.Delete;
            }
        }
    }
}
