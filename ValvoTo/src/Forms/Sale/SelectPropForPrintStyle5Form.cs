using System;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// Picks the good properties one column of the 8 cm print style 5 shows; SelectedProps holds their IDs, comma separated.
    /// </summary>
    public partial class SelectPropForPrintStyle5Form : Global.ForInheritForm
    {
        public string SelectedProps { get; private set; }

        public SelectPropForPrintStyle5Form(string selectedProps)
        {
            InitializeComponent();
            SelectedProps = selectedProps;
            string[] ids = (selectedProps ?? string.Empty).Split(',');
            clbProps.DisplayMember = nameof(Property.PropertyName);
            foreach (Property p in Group.AllPropertiesInDB ?? new PropertyCollection())
                clbProps.Items.Add(p, ids.Contains(p.PropertyID.ToString()));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SelectedProps = string.Join(",", clbProps.CheckedItems.Cast<Property>().Select(p => p.PropertyID.ToString()));
            DialogResult = DialogResult.OK;
        }
    }
}
