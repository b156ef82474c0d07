using System;
using System.Data;
using System.Net;
using System.Windows.Forms;
using ValvoTo.Classes.Scale;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Radin
{
    /// <summary>
    /// Adds and removes the addresses of the selected till's Radin scales (tblCashRadinIPs through
    /// RadinClass, which reconnects its workstations after each change).
    /// </summary>
    public partial class RadinIPsForm : ForInheritForm
    {
        public RadinIPsForm()
        {
            InitializeComponent();
            dgvIPs.DataSource = RadinClass.ScaleInfo;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!IPAddress.TryParse(txtIP.Text.Trim(), out _))
            {
                MyMessageBox.Show("لطفا IP ترازو را وارد کنید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            if (RadinClass.Insert(txtIP.Text.Trim()))
            {
                txtIP.Text = string.Empty;
                dgvIPs.DataSource = RadinClass.ScaleInfo;
            }
        }

        private void dgvIPs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvIPs.Columns[e.ColumnIndex].Name == "Remove" && dgvIPs.Rows[e.RowIndex].DataBoundItem is DataRowView row
                && MyMessageBox.Show("از حذف این IP اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                RadinClass.Delete(row["ID"].ToString());
                dgvIPs.DataSource = RadinClass.ScaleInfo;
            }
        }
    }
}
