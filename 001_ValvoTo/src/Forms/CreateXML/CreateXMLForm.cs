using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.CreateXML
{
    /// <summary>
    /// Group tree with check boxes. The groups whose GroupID is in the given table come checked;
    /// on OK the checked groups are handed back in SelectedCheckedGroups.
    /// </summary>
    public partial class CreateXMLForm : ForInheritForm
    {
        public GroupCollection SelectedCheckedGroups { get; private set; }

        /// <param name="selectGroupsOnly">true when the form only chooses groups for the caller.</param>
        /// <param name="checkedGroups">Table with a GroupID column of the groups to check at start.</param>
        public CreateXMLForm(bool selectGroupsOnly, DataTable checkedGroups)
        {
            InitializeComponent();
            if (selectGroupsOnly)
                Text = "انتخاب گروه ها";
            goodGroupsUserControl1.MainTreeView.CheckBoxes = true;
            goodGroupsUserControl1.SelectThoseGroups = checkedGroups;
        }

        private void CreateXMLForm_Load(object sender, EventArgs e)
        {
            goodGroupsUserControl1.Refresh(BaseObjects.GoodsGroup);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SelectedCheckedGroups = goodGroupsUserControl1.SelectedCheckedGroups();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
