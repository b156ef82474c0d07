using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Scale;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Scale
{
    /// <summary>
    /// Picks the destination scale of a PLU copy among the selected till's Dibal scales (dibal
    /// true) or Radin scales (false); SelectedID is its row ID after OK, else 0.
    /// </summary>
    public partial class ShowDibalSCaleIPsForm : ForInheritForm
    {
        public int SelectedID { get; private set; }

        public ShowDibalSCaleIPsForm(bool dibal)
        {
            InitializeComponent();
            DataTable scales = dibal ? DibalClass.ScaleInfo : RadinClass.ScaleInfo;
            dgvScales.DataSource = scales;
            foreach (DataGridViewColumn column in dgvScales.Columns)
                column.Visible = column.Name == "ScaleIP";
            if (dgvScales.Columns.Contains("ScaleIP"))
                dgvScales.Columns["ScaleIP"].HeaderText = "IP ترازو";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvScales.CurrentRow?.DataBoundItem is DataRowView row)
                SelectedID = Convert.ToInt32(row["ID"]);
        }
    }
}
