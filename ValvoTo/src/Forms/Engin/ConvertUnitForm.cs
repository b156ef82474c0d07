using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Asks, for each secondary unit of a good that differs from its main unit, how many main
    /// units one of it holds and which price it sells at. After OK (IsOK), ConvertUnitsTable is
    /// the given table plus one row per unit (SecondaryUnitID, MainUnitCount, PricePropID), as
    /// Good.SaveUnits takes it. The good's stored conversions are offered first.
    /// </summary>
    public partial class ConvertUnitForm : ForInheritForm
    {
        private readonly Classes.Goods.PropertyCollection _units;

        public bool IsOK { get; private set; }

        public DataTable ConvertUnitsTable { get; private set; }

        public ConvertUnitForm(Good good, Classes.Goods.PropertyCollection mustSelectUnits, DataTable convertsTable)
        {
            InitializeComponent();
            _units = mustSelectUnits;
            ConvertUnitsTable = convertsTable;
            lblMainUnit.Text = "واحد اصلی: " + good.MainUnit?.ObjectValue?.GoodName;
            Classes.Goods.PropertyCollection prices = PricePropertiesClass.GetAllPriceProperties();
            colPrice.DataSource = prices;
            colPrice.DisplayMember = nameof(Property.PropertyName);
            colPrice.ValueMember = nameof(Property.PropertyID);
            foreach (Property unit in mustSelectUnits)
            {
                double count = 0;
                Guid priceID = Guid.Empty;
                good.GetEquivalent(unit.PropertyID, ref count, ref priceID);
                int row = dgvUnits.Rows.Add(unit.PropertyName + " (" + unit.ObjectValue?.GoodName + ")", count > 0 ? count.ToString() : string.Empty);
                if (prices != null && prices.FindProperty(priceID) != null)
                    dgvUnits.Rows[row].Cells[colPrice.Index].Value = priceID;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvUnits.EndEdit();
            DataTable table = ConvertUnitsTable.Copy();
            for (int i = 0; i < _units.Count; i++)
            {
                DataGridViewRow row = dgvUnits.Rows[i];
                if (!double.TryParse(Convert.ToString(row.Cells[colCount.Index].Value), out double count) || count <= 0)
                {
                    MyMessageBox.Show("لطفا مقدار معادل واحد (" + _units[i].PropertyName + ") را وارد کنید", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }
                DataRow dataRow = table.NewRow();
                dataRow[Good.Fields.SecondaryUnitID.ToString()] = _units[i].PropertyID;
                dataRow[Good.Fields.MainUnitCount.ToString()] = count;
                dataRow[Good.Fields.PricePropID.ToString()] = row.Cells[colPrice.Index].Value ?? DBNull.Value;
                table.Rows.Add(dataRow);
            }
            ConvertUnitsTable = table;
            IsOK = true;
            Close();
        }
    }
}
