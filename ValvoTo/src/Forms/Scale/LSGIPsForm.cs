using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ValvoTo.Classes.Scale;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.LSGManager
{
    /// <summary>
    /// The selected till's LSG scales (tblCashLSGIPs through LSGClass): add, edit and remove them,
    /// and connect or disconnect each one. State shows whether a connector for the address is open.
    /// </summary>
    public partial class LSGIPsForm : ForInheritForm
    {
        /// <summary>
        /// ID of the scale row being edited; null while a new scale is entered.
        /// </summary>
        private string _editID;

        public LSGIPsForm()
        {
            InitializeComponent();
            RefreshGrid();
        }

        private void RefreshGrid()
        {
            DataTable table = LSGClass.GetCashIps();
            foreach (DataRow row in table.Rows)
                if (LSGClass.Scales.Any(s => s.IP != null && s.IP.ToString() == row["IPs"].ToString().Trim()))
                    row["State"] = "آنلاین";
            dgvIPs.DataSource = table;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string ip = txtIP.Text.Trim();
            if (!IPAddress.TryParse(ip, out _) || nudScaleNumber.Value == 0)
            {
                MyMessageBox.Show("لطفا IP و شماره ترازو را وارد کنید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            int number = (int)nudScaleNumber.Value;
            if (_editID == null ? LSGClass.Insert(ip, number, txtScaleName.Text, (int)nudKeysNumber.Value, chkIsOnline.Checked)
                : LSGClass.Update(_editID, ip, number, txtScaleName.Text, chkIsOnline.Checked))
            {
                _editID = null;
                txtIP.Text = txtScaleName.Text = string.Empty;
                nudKeysNumber.Enabled = true;
                RefreshGrid();
            }
        }

        private void dgvIPs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !(dgvIPs.Rows[e.RowIndex].DataBoundItem is DataRowView row))
                return;
            string ip = row["IPs"].ToString().Trim();
            int.TryParse(row["ScaleNumber"].ToString(), out int number);
            bool.TryParse(row["IsOnline"].ToString(), out bool isOnline);
            switch (dgvIPs.Columns[e.ColumnIndex].Name)
            {
                case "Connect":
                    LSGClass.ConnectToScale(ip, number, row["ScaleName"].ToString(), isOnline);
                    break;
                case "Disconect":
                    LSGClass.DisConnectFromScale(LSGClass.Scales.FirstOrDefault(s => s.IP != null && s.IP.ToString() == ip), true);
                    break;
                case "Edit":
                    // The keys count is kept by an update, so it cannot be changed while editing.
                    _editID = row["ID"].ToString();
                    txtIP.Text = ip;
                    nudScaleNumber.Value = Math.Max(0, Math.Min(number, (int)nudScaleNumber.Maximum));
                    txtScaleName.Text = row["ScaleName"].ToString();
                    chkIsOnline.Checked = isOnline;
                    nudKeysNumber.Enabled = false;
                    return;
                case "Remove":
                    if (MyMessageBox.Show("از حذف این ترازو اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    LSGClass.Delete(row["ID"].ToString());
                    break;
                default:
                    return;
            }
            RefreshGrid();
        }
    }
}
