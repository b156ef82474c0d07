using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Price tiers of a good by count and unit (tblGoodPriceList): the sale forms price a line from
    /// the tier whose FromCount &lt;= count &lt; ToCount. Removing a good's last tier takes it out
    /// of the price list.
    /// </summary>
    public partial class GoodPriceListForm : ForInheritForm
    {
        private static GoodPriceListForm _instance;
        private Good _good;

        public GoodPriceListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One open instance; a later call brings it to the front.
        /// </summary>
        public static GoodPriceListForm Constructor()
        {
            if (_instance == null || _instance.IsDisposed)
                _instance = new GoodPriceListForm();
            else
                _instance.Activate();
            return _instance;
        }

        private void goodTextBox_GoodSelected(Good good)
        {
            _good = good;
            DataTable units = new DataTable();
            units.Columns.Add("ID", typeof(Guid));
            units.Columns.Add("Name");
            if (good != null)
                foreach (Property unit in good.Units)
                    if (unit.ObjectValue != null)
                        units.Rows.Add(unit.ObjectValue.GoodID, unit.ObjectValue.GoodName);
            // A line without a unit is priced as the number unit, so that unit is offered when the
            // good has none.
            if (units.Rows.Count == 0)
                units.Rows.Add(BaseObjects.NumberClassID, "عدد");
            cmbUnit.DisplayMember = "Name";
            cmbUnit.ValueMember = "ID";
            cmbUnit.DataSource = units;
            RefreshList();
        }

        private void RefreshList()
        {
            dgvList.DataSource = _good == null ? null : GoodPriceListClass.GetList(_good.GoodID);
            foreach (DataGridViewColumn c in dgvList.Columns)
            {
                c.Visible = !c.Name.EndsWith("ID") && c.Name != GoodPriceListClass.Fields.Unit.ToString() && c.Name != GoodPriceListClass.Fields.SequenceRow.ToString();
                if (c.Name == GoodPriceListClass.Fields.FromCount.ToString())
                    c.HeaderText = "از تعداد";
                else if (c.Name == GoodPriceListClass.Fields.ToCount.ToString())
                    c.HeaderText = "تا تعداد";
                else if (c.Name == GoodPriceListClass.Fields.Price.ToString())
                    c.HeaderText = "قیمت";
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (_good == null || !(cmbUnit.SelectedValue is Guid unitID))
            {
                MyMessageBox.Show("لطفا کالا را انتخاب نمایید", "لیست قیمت", MyMessageBoxIcon.Warning);
                return;
            }
            // ToCount is exclusive, so a tier must end above where it starts.
            if (nudTo.Value <= nudFrom.Value)
            {
                MyMessageBox.Show("تا تعداد باید بیشتر از تعداد شروع باشد", "لیست قیمت", MyMessageBoxIcon.Warning);
                return;
            }
            MethodReturn mr = GoodPriceListClass.InsertItem(_good.GoodID, unitID, (long)nudFrom.Value, (long)nudTo.Value, (long)nudPrice.Value);
            if (!mr.WorkProperly)
                MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
            RefreshList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_good == null || dgvList.CurrentRow == null || !(dgvList.CurrentRow.Cells[GoodPriceListClass.Fields.ID.ToString()].Value is Guid id))
                return;
            if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("ردیف"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (GoodPriceListClass.DeleteItem(id) && GoodPriceListClass.GetList(_good.GoodID) is DataTable rest && rest.Rows.Count == 0)
                Good.GoodNotInPriceList(_good.GoodID);
            RefreshList();
        }

        protected override void OnClosed(EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }
    }
}
