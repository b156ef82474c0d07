using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.CreateXML
{
    /// <summary>
    /// Picks goods groups on the checked goods tree; OK hands SelectedCheckedGroups back. With
    /// checkGivenGroups the groups of the given table (a GroupID column) start checked.
    /// </summary>
    public partial class CreateXMLForm : ForInheritForm
    {
        public CreateXMLForm(bool checkGivenGroups, DataTable groups)
        {
            InitializeComponent();
            goodGroups.MainTreeView.CheckBoxes = true;
            if (checkGivenGroups)
                goodGroups.SelectThoseGroups = groups;
        }

        public GroupCollection SelectedCheckedGroups => goodGroups.SelectedCheckedGroups();

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            goodGroups.DataSource = BaseObjects.GoodsGroup;
        }
    }
}
