/*
 * Manages the side printers. The combo lists the installed printers and the grid lists the stored
 * entries. The user picks a printer, a title and goods groups, which btnGroups stores in _groups.
 * btnAdd inserts the entry and then resets the title and groups. btnDelete removes the selected
 * grid row by its hidden ID after asking for confirmation. Every change reloads the grid.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Engin;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// The side printers of the selected cash: each prints the invoice rows of its goods groups.
    /// </summary>
    public partial class LateralPrintersSettingsForm : Global.ForInheritForm
    {
        /// <summary>
        /// Null until groups are chosen, and set back to null after a successful add. A cancelled
        /// or empty selection keeps the previous choice.
        /// </summary>
        private GroupCollection _groups;

        public LateralPrintersSettingsForm()
        {
            InitializeComponent();
            // If no printer is installed the combo stays empty, and btnAdd refuses because
            // cmbPrinter.Text is empty.
            foreach (string printer in PrinterSettings.InstalledPrinters)
                cmbPrinter.Items.Add(printer);
            RefreshPrinters();
        }

        private void RefreshPrinters()
        {
            DataSet ds = LateralPrintersClass.GetAllPrintersWithDetails();
            // A null or table-less result clears the grid.
            dgvPrinters.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            // The ID column is only hidden, not removed, because btnDelete reads it from the bound
            // row.
            if (dgvPrinters.Columns.Contains(LateralPrintersClass.Fields.ID.ToString()))
                dgvPrinters.Columns[LateralPrintersClass.Fields.ID.ToString()].Visible = false;
        }

        private void btnGroups_Click(object sender, EventArgs e)
        {
            using (SelectGroupForm form = new SelectGroupForm(true))
            {
                if (form.ShowDialog() == DialogResult.OK && form.SelectedGroups != null && form.SelectedGroups.Count > 0)
                {
                    _groups = form.SelectedGroups;
                    // Example: groups A, B and C show as "A، B، C".
                    lblGroups.Text = string.Join("، ", _groups.Cast<Group>().Select(g => g.GroupName));
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The title is trimmed, so a title of only spaces is refused.
            if (cmbPrinter.Text == string.Empty || txtTitle.Text.Trim() == string.Empty || _groups == null)
            {
                MyMessageBox.Show("لطفا چاپگر، عنوان و گروه ها را مشخص نمایید", "چاپگر جانبی", MyMessageBoxIcon.Warning);
                return;
            }
            MethodReturn mr = LateralPrintersClass.InsertHeader(cmbPrinter.Text, txtTitle.Text.Trim(), _groups, chkDescription.Checked, chkCount.Checked);
            if (!mr.WorkProperly)
            {
                MyMessageBox.Show("ثبت چاپگر انجام نشد " + mr.Message, "چاپگر جانبی", MyMessageBoxIcon.Error);
                return;
            }
            // Only the title and groups are reset. The printer choice and both check boxes stay
            // for the next entry.
            _groups = null;
            lblGroups.Text = "---";
            txtTitle.Text = string.Empty;
            RefreshPrinters();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Each condition short-circuits. With no current row, or an ID that is not a Guid, no
            // question is asked. The grid reloads only when Delete returns true.
            if (dgvPrinters.CurrentRow?.DataBoundItem is DataRowView row && row[LateralPrintersClass.Fields.ID.ToString()] is Guid id
                && MyMessageBox.Show("چاپگر انتخاب شده حذف شود؟", "چاپگر جانبی", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes
                && LateralPrintersClass.Delete(id))
                RefreshPrinters();
        }
    }
}
