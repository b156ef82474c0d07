using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Scale;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Scale
{
    /// <summary>
    /// Picks the destination LSG scale of a PLU copy; SelectedNumber is its scale number after OK,
    /// else 0.
    /// </summary>
    public partial class ShowLSGSCaleNumbersForm : ForInheritForm
    {
        public int SelectedNumber { get; private set; }

        public ShowLSGSCaleNumbersForm()
        {
            InitializeComponent();
            dgvScales.DataSource = LSGClass.GetAllScaleNumbers();
            foreach (DataGridViewColumn column in dgvScales.Columns)
                column.Visible = column.Name == "ScaleNumber" || column.Name == "ScaleName" || column.Name == "IPs";
            if (dgvScales.Columns.Count > 0)
            {
                dgvScales.Columns["ScaleNumber"].HeaderText = "شماره ترازو";
                dgvScales.Columns["ScaleName"].HeaderText = "نام ترازو";
                dgvScales.Columns["IPs"].HeaderText = "IP";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvScales.CurrentRow?.DataBoundItem is DataRowView row)
                SelectedNumber = int.TryParse(row["ScaleNumber"].ToString(), out int number) ? number : 0;
        }
    }
}
