using System.Data;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Shows a good found by code or name: its group, the values of its shown properties (a
    /// reference shows the referenced item's name) and its stock in every store.
    /// </summary>
    public partial class ShowGoodInfoForm : ForInheritForm
    {
        public ShowGoodInfoForm()
        {
            InitializeComponent();
        }

        private void goodTextBox_GoodSelected(Good good)
        {
            if (good == null)
                return;
            lblGood.Text = good.GoodName + "   (" + Group.GetTree(good.Group, true) + ")";
            lblTotalCount.Text = "موجودی کل: " + Good.GetGoodTotalCount(good.GoodID);
            DataTable props = new DataTable();
            props.Columns.Add("ویژگی");
            props.Columns.Add("مقدار");
            foreach (Property property in good.Properties)
                if (property.AllowShow)
                    props.Rows.Add(property.PropertyName, property.PropertyType == PropertyTypeEnum.RefrenceToGroup ? property.ObjectValue?.GoodName : property.Value);
            dgvProps.DataSource = props;
            dgvStores.DataSource = Good.GetStoreCountWithAllStore(good.GoodID);
        }
    }
}
