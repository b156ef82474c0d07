using System;
using System.Data;
using System.Net;
using System.Windows.Forms;
using ValvoTo.Classes.Scale;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Scale
{
    /// <summary>
    /// Adds and removes the addresses of the selected till's Vista Plus scales (through
    /// VistaPlusClass).
    /// </summary>
    public partial class VistaPlusIPsForm : ForInheritForm
    {
        public VistaPlusIPsForm()
        {
            InitializeComponent();
            dgvIPs.DataSource = VistaPlusClass.GetCashIps();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Empty or unparseable text stops here; the same trimmed text is what gets inserted.
            if (!IPAddress.TryParse(txtIP.Text.Trim(), out _))
            {
                MyMessageBox.Show("لطفا IP ترازو را وارد کنید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            // Only a true result clears the box and reloads, so a failed insert keeps the typed
            // address.
            if (VistaPlusClass.Insert(txtIP.Text.Trim()))
            {
                txtIP.Text = string.Empty;
                dgvIPs.DataSource = VistaPlusClass.GetCashIps();
            }
        }

        private void dgvIPs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1. The question comes last, so it is asked only for a
            // Remove cell on a bound row.
            if (e.RowIndex >= 0 && dgvIPs.Columns[e.ColumnIndex].Name == "Remove" && dgvIPs.Rows[e.RowIndex].DataBoundItem is DataRowView row
                && MyMessageBox.Show("از حذف این IP اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                VistaPlusClass.Delete(row["ID"].ToString());
                dgvIPs.DataSource = VistaPlusClass.GetCashIps();
            }
        }
    }
}
