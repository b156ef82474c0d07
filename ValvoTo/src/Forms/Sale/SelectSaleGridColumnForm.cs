/*
 * Lets the user choose which sale grid columns are shown and, optionally, which price property
 * acts as a display price, and keeps that choice in application settings. On load it takes the
 * first table of the SaleGridColumns data set, creates or extends its schema (a bool column per
 * BoolColumns entry plus a Guid ShowPrice column), and copies its first row into the check boxes
 * and combo box. OK builds one new row from the controls, replaces the data set's first table and
 * saves the settings, while Cancel closes without saving. GetCheckBox links each BoolColumns entry
 * to its check box, so both the load and save loops depend on it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using GridColumnsName = ValvoTo.UserControls.Sale.SaleUserControl.GridColumnsName;
using PropertyCollection = ValvoTo.Classes.Goods.PropertyCollection;

namespace ValvoTo.Forms.Sale
{
    public partial class SelectSaleGridColumnForm : ForInheritForm
    {
        /// <summary>
        /// Each entry becomes a bool column named by its enum name; ShowPrice is kept out of this
        /// list because it stores a Guid rather than a flag.
        /// </summary>
        private static readonly GridColumnsName[] BoolColumns =
        {
            GridColumnsName.Row,
            GridColumnsName.GoodName,
            GridColumnsName.GoodCode,
            GridColumnsName.UnitPrice,
            GridColumnsName.Count,
            GridColumnsName.Unit,
            GridColumnsName.ManualDiscount,
            GridColumnsName.AutoDiscount,
            GridColumnsName.TaxAndToll,
            GridColumnsName.TotalPrice,
            GridColumnsName.RowDescription
        };

        /// <summary>
        /// The settings table, filled by the load handler and written back by OK.
        /// </summary>
        private DataTable _dt;

        public SelectSaleGridColumnForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any value not listed, including RowDescription, falls to the default branch, so a new
        /// BoolColumns entry without its own case would drive the description check box.
        /// </summary>
        private CheckBox GetCheckBox(GridColumnsName column)
        {
            switch (column)
            {
                case GridColumnsName.Row: return chkRow;
                case GridColumnsName.GoodName: return chkGoodName;
                case GridColumnsName.GoodCode: return chkCode;
                case GridColumnsName.UnitPrice: return chkUnitPrice;
                case GridColumnsName.Count: return chkCount;
                case GridColumnsName.Unit: return chkUnit;
                case GridColumnsName.ManualDiscount: return chkManualDiscount;
                case GridColumnsName.AutoDiscount: return chkAutoDiscount;
                case GridColumnsName.TaxAndToll: return chkTaxAndToll;
                case GridColumnsName.TotalPrice: return chkTotalPrice;
                default: return chkRowDescription;
            }
        }

        private void SelectColumnForm_Load(object sender, EventArgs e)
        {
            // The OK handler reads Tables on this data set, so it must exist before any save.
            if (Settings.Default.SaleGridColumns == null)
            {
                Settings.Default.SaleGridColumns = new DataSet();
            }
            if (Settings.Default.SaleGridColumns.Tables.Count > 0)
            {
                _dt = Settings.Default.SaleGridColumns.Tables[0];
            }

            string showPriceColumn = GridColumnsName.ShowPrice.ToString();

            // A missing or columnless table only gets its schema here; with no row, the check
            // boxes keep their designer defaults and the combo falls back to the default sale
            // price.
            if (_dt == null || _dt.Columns.Count == 0)
            {
                _dt = new DataTable();
                foreach (GridColumnsName column in BoolColumns)
                {
                    _dt.Columns.Add(column.ToString(), typeof(bool));
                }
                _dt.Columns.Add(showPriceColumn, typeof(Guid));
            }
            else if (_dt.Rows.Count > 0)
            {
                // Adds columns missing from an older saved table so the row lookups below do not
                // return null; new columns hold DBNull in the existing row.
                foreach (GridColumnsName column in BoolColumns)
                {
                    if (_dt.Columns[column.ToString()] == null)
                    {
                        _dt.Columns.Add(column.ToString(), typeof(bool));
                    }
                }
                if (_dt.Columns[showPriceColumn] == null)
                {
                    _dt.Columns.Add(showPriceColumn, typeof(Guid));
                }

                DataRow settingsRow = _dt.Rows[0];
                foreach (GridColumnsName column in BoolColumns)
                {
                    bool isVisible;
                    // For a DBNull cell the string is empty, so TryParse fails and the column
                    // loads unchecked.
                    bool.TryParse(settingsRow[column.ToString()].ToString(), out isVisible);
                    GetCheckBox(column).Checked = isVisible;
                }

                Guid showPriceId;
                // An unparsable or empty cell leaves Guid.Empty, which turns the display price
                // off.
                Guid.TryParse(settingsRow[showPriceColumn].ToString(), out showPriceId);
                cmbSalePrices2.Tag = showPriceId;
                cmbSalePrices2.Enabled = chkShowPrice.Checked = showPriceId != Guid.Empty;
            }

            PropertyCollection priceProperties = PricePropertiesClass.GetAllPriceProperties(true);
            if (priceProperties != null && priceProperties.Count > 0)
            {
                cmbSalePrices2.DataSource = priceProperties;
                cmbSalePrices2.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbSalePrices2.ValueMember = Property.PropertyFields.PropertyID.ToString();
                try
                {
                    // Uses the stored price ID when one was saved, otherwise the default sale
                    // price; any exception from the assignment is swallowed so loading still
                    // finishes.
                    cmbSalePrices2.SelectedValue = cmbSalePrices2.Tag is Guid && (Guid)cmbSalePrices2.Tag != Guid.Empty
                        ? cmbSalePrices2.Tag
                        : SaleSettingsClass.DefaultSalePrice;
                }
                catch
                {
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_dt != null && _dt.Columns.Count > 0)
            {
                DataRow settingsRow = _dt.NewRow();
                foreach (GridColumnsName column in BoolColumns)
                {
                    settingsRow[column.ToString()] = GetCheckBox(column).Checked;
                }
                if (chkShowPrice.Checked)
                {
                    settingsRow[GridColumnsName.ShowPrice.ToString()] = cmbSalePrices2.SelectedValue;
                }
                else
                {
                    settingsRow[GridColumnsName.ShowPrice.ToString()] = Guid.Empty;
                }
                // Clearing first keeps the table at exactly one settings row.
                _dt.Rows.Clear();
                _dt.Rows.Add(settingsRow);
                // _dt is usually this same table, and a table that still belongs to a DataSet
                // cannot be added again, so it is removed before being re-added.
                if (Settings.Default.SaleGridColumns.Tables.Count > 0)
                {
                    Settings.Default.SaleGridColumns.Tables.RemoveAt(0);
                }
                Settings.Default.SaleGridColumns.Tables.Add(_dt);
                Settings.Default.Save();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Also fires when the load handler sets Checked from the saved price ID.
        /// </summary>
        private void chkShowPrice_CheckedChanged(object sender, EventArgs e)
        {
            cmbSalePrices2.Enabled = chkShowPrice.Checked;
        }
    }
}
