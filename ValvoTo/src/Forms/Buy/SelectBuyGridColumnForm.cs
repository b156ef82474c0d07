/*
 * Dialog that edits the buy settings: the rounding amount and direction, and which columns of the
 * buy grid are shown. On load it reads BuySettingClass into the radio buttons, the up-down and one
 * checkbox per column, and on confirm it writes them back. Column visibility lives in a DataTable
 * with one boolean column per grid column and a single row of flags. The table may be stored
 * without a schema, with missing columns, or with no rows, so the load handler fixes the schema
 * first and only then reads row 0.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes;
using ValvoTo.Classes.Buy;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin;
using Janus.Windows.GridEX.EditControls;

namespace ValvoTo.Forms.Buy
{
    public partial class SelectBuyGridColumnForm : ForInheritForm
    {
        /// <summary>
        /// Holds the same DataTable instance as BuySettingClass.BuyGridColumns when one is stored,
        /// so columns added during load change the stored table even if the user later cancels.
        /// </summary>
        DataTable _dt;
        public SelectBuyGridColumnForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the table's schema must be settled before row 0 is read, because
        /// reading a column that does not exist would throw.
        /// </summary>
        private void SelectColumnForm_Load(object sender, EventArgs e)
        {
            // If RoundType matches none of the three values, no branch runs and rdoAuto stays
            // selected, since the designer checks it by default.
            nudRoundAmount.Value = BuySettingClass.Round;
            if (BuySettingClass.RoundType == RoundTypeEnum.Down) rdoRoundDown.Checked = true;
            if (BuySettingClass.RoundType == RoundTypeEnum.Up) rdoRoundUp.Checked = true;
            if (BuySettingClass.RoundType == RoundTypeEnum.Auto) rdoAuto.Checked = true;

            // When nothing is stored, _dt keeps its current value, which is null on a first load,
            // and the next check builds a fresh schema.
            if (BuySettingClass.BuyGridColumns != null)
            {
                _dt = BuySettingClass.BuyGridColumns;
            }
            // A fresh table gets all ten boolean columns but no row, so every checkbox keeps its
            // designer default of checked.
            if (_dt == null || _dt.Columns.Count == 0)
            {
                _dt = new DataTable();
                _dt.Columns.Add(BuyForm.GridColumnsName.Count.ToString(), Type.GetType("System.Boolean"));
                _dt.Columns.Add(BuyForm.GridColumnsName.RowDiscount.ToString(), Type.GetType("System.Boolean"));
                _dt.Columns.Add(BuyForm.GridColumnsName.GoodCode.ToString(), Type.GetType("System.Boolean"));
                _dt.Columns.Add(BuyForm.GridColumnsName.GoodName.ToString(), Type.GetType("System.Boolean"));
                _dt.Columns.Add(BuyForm.GridColumnsName.Row.ToString(), Type.GetType("System.Boolean"));
                _dt.Columns.Add(BuyForm.GridColumnsName.Tax.ToString(), Type.GetType("System.Boolean"));
                _dt.Columns.Add(BuyForm.GridColumnsName.TotalPrice.ToString(), Type.GetType("System.Boolean"));
                _dt.Columns.Add(BuyForm.GridColumnsName.UnitPrice.ToString(), Type.GetType("System.Boolean"));
                _dt.Columns.Add(BuyForm.GridColumnsName.IsGift.ToString(), Type.GetType("System.Boolean"));
                _dt.Columns.Add(BuyForm.GridColumnsName.MainUnit.ToString(), Type.GetType("System.Boolean"));

            }
            else
            {
                // Missing columns are added only when a row exists. A table that has columns but
                // no rows is left unchanged, and the checkboxes keep their defaults.
                if (_dt.Rows.Count > 0)
                {
                    if (_dt.Columns[BuyForm.GridColumnsName.Count.ToString()] == null)
                    {
                        _dt.Columns.Add(BuyForm.GridColumnsName.Count.ToString(), Type.GetType("System.Boolean"));
                    }
                    if (_dt.Columns[BuyForm.GridColumnsName.RowDiscount.ToString()] == null)
                    {
                        _dt.Columns.Add(BuyForm.GridColumnsName.RowDiscount.ToString(), Type.GetType("System.Boolean"));
                    }
                    if (_dt.Columns[BuyForm.GridColumnsName.GoodCode.ToString()] == null)
                    {
                        _dt.Columns.Add(BuyForm.GridColumnsName.GoodCode.ToString(), Type.GetType("System.Boolean"));
                    }
                    if (_dt.Columns[BuyForm.GridColumnsName.GoodName.ToString()] == null)
                    {
                        _dt.Columns.Add(BuyForm.GridColumnsName.GoodName.ToString(), Type.GetType("System.Boolean"));
                    }
                    if (_dt.Columns[BuyForm.GridColumnsName.Row.ToString()] == null)
                    {
                        _dt.Columns.Add(BuyForm.GridColumnsName.Row.ToString(), Type.GetType("System.Boolean"));
                    }
                    if (_dt.Columns[BuyForm.GridColumnsName.Tax.ToString()] == null)
                    {
                        _dt.Columns.Add(BuyForm.GridColumnsName.Tax.ToString(), Type.GetType("System.Boolean"));
                    }
                    if (_dt.Columns[BuyForm.GridColumnsName.TotalPrice.ToString()] == null)
                    {
                        _dt.Columns.Add(BuyForm.GridColumnsName.TotalPrice.ToString(), Type.GetType("System.Boolean"));
                    }
                    if (_dt.Columns[BuyForm.GridColumnsName.UnitPrice.ToString()] == null)
                    {
                        _dt.Columns.Add(BuyForm.GridColumnsName.UnitPrice.ToString(), Type.GetType("System.Boolean"));
                    }
                    if (_dt.Columns[BuyForm.GridColumnsName.IsGift.ToString()] == null)
                    {
                        _dt.Columns.Add(BuyForm.GridColumnsName.IsGift.ToString(), Type.GetType("System.Boolean"));
                    }

                    if (_dt.Columns[BuyForm.GridColumnsName.MainUnit.ToString()] == null)
                    {
                        _dt.Columns.Add(BuyForm.GridColumnsName.MainUnit.ToString(), Type.GetType("System.Boolean"));
                    }

                    // A column just added to an existing row holds DBNull, whose ToString is
                    // empty, so TryParse fails and leaves check false. For example, a table saved
                    // before MainUnit existed gets that column here and chkUnit ends up unchecked.
                    bool check;
                    bool.TryParse(_dt.Rows[0][BuyForm.GridColumnsName.Count.ToString()].ToString(), out check);
                    chkCount.Checked = check;

                    bool.TryParse(_dt.Rows[0][BuyForm.GridColumnsName.RowDiscount.ToString()].ToString(), out check);
                    chkDiscount.Checked = check;

                    bool.TryParse(_dt.Rows[0][BuyForm.GridColumnsName.GoodCode.ToString()].ToString(), out check);
                    chkGoodCode.Checked = check;

                    bool.TryParse(_dt.Rows[0][BuyForm.GridColumnsName.GoodName.ToString()].ToString(), out check);
                    chkGoodName.Checked = check;

                    bool.TryParse(_dt.Rows[0][BuyForm.GridColumnsName.Row.ToString()].ToString(), out check);
                    chkRow.Checked = check;

                    bool.TryParse(_dt.Rows[0][BuyForm.GridColumnsName.TotalPrice.ToString()].ToString(), out check);
                    chkTotalPrice.Checked = check;

                    bool.TryParse(_dt.Rows[0][BuyForm.GridColumnsName.UnitPrice.ToString()].ToString(), out check);
                    chkUnitPrice.Checked = check;

                    bool.TryParse(_dt.Rows[0][BuyForm.GridColumnsName.IsGift.ToString()].ToString(), out check);
                    chkIsGift.Checked = check;

                    bool.TryParse(_dt.Rows[0][BuyForm.GridColumnsName.MainUnit.ToString()].ToString(), out check);
                    chkUnit.Checked = check;

                    bool.TryParse(_dt.Rows[0][BuyForm.GridColumnsName.Tax.ToString()].ToString(), out check);
                    chkTaxAndToll.Checked = check;
                }
            }
        }
        /// <summary>
        /// Saves the checkbox states as the single flag row and stores the rounding choices. It
        /// then closes with OK, so the caller can tell a save from a cancel.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Guards the row write, which needs an existing schema; the rounding settings below
            // are saved either way.
            if (_dt != null && _dt.Columns.Count > 0)
            {
                var dr = _dt.NewRow();

                dr[BuyForm.GridColumnsName.Row.ToString()] = chkRow.Checked;
                dr[BuyForm.GridColumnsName.GoodCode.ToString()] = chkGoodCode.Checked;
                dr[BuyForm.GridColumnsName.GoodName.ToString()] = chkGoodName.Checked;
                dr[BuyForm.GridColumnsName.UnitPrice.ToString()] = chkUnitPrice.Checked;
                dr[BuyForm.GridColumnsName.Count.ToString()] = chkCount.Checked;
                dr[BuyForm.GridColumnsName.MainUnit.ToString()] = chkUnit.Checked;
                dr[BuyForm.GridColumnsName.RowDiscount.ToString()] = chkDiscount.Checked;
                dr[BuyForm.GridColumnsName.Tax.ToString()] = chkTaxAndToll.Checked;
                dr[BuyForm.GridColumnsName.TotalPrice.ToString()] = chkTotalPrice.Checked;
                dr[BuyForm.GridColumnsName.IsGift.ToString()] = chkIsGift.Checked;

                // The new row is built before Clear, and the table is then reduced to exactly this
                // one row, which the load handler reads back as Rows[0].
                _dt.Rows.Clear();

                _dt.Rows.Add(dr);

                BuySettingClass.BuyGridColumns = _dt;
            }

            // The up-down's Maximum is 50000 in the designer, so Round is stored within that
            // limit. If several radio buttons were checked, the last matching branch would decide
            // RoundType.
            BuySettingClass.Round = nudRoundAmount.Value;
            if (rdoRoundDown.Checked) BuySettingClass.RoundType = RoundTypeEnum.Down;
            if (rdoRoundUp.Checked) BuySettingClass.RoundType = RoundTypeEnum.Up;
            if (rdoAuto.Checked) BuySettingClass.RoundType = RoundTypeEnum.Auto;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes with Cancel and leaves BuySettingClass unchanged, apart from any columns the load
        /// handler already added to the shared table.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
