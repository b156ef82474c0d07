using System;
using System.Windows.Forms;
using ValvoTo.Classes.Sale;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// Adds up the payable amounts of several invoices, starting from the one whose number was read.
    /// </summary>
    public partial class PlusDocAmountForm : Global.ForInheritForm
    {
        /// <summary>
        /// Running sum of the payable column. It only grows, because rows are never removed.
        /// </summary>
        private long _total;

        public PlusDocAmountForm(string docNumber)
        {
            InitializeComponent();
            AddDoc(docNumber);
        }

        private void AddDoc(string text)
        {
            // As in ReadDocNumberForm, a scanned number may carry a "$".
            long.TryParse(text.Replace("$", ""), out long docNumber);
            // Text that does not parse leaves docNumber at 0, which is checked and looked up like
            // any other number. "12$" and "12" count as the same invoice.
            foreach (DataGridViewRow row in dgvDocs.Rows)
            {
                // Cell 0 always holds a long, since only this method adds rows.
                if ((long)row.Cells[0].Value == docNumber)
                {
                    MyMessageBox.Show("این فاکتور قبلا اضافه شده است", "", MyMessageBoxIcon.Warning);
                    return;
                }
            }
            Guid headerID = Guid.Empty;
            long payble = 0;
            SaleHeaderDocClass.GetDocIDAndPaybleAmountByDocNumber(docNumber, ref headerID, ref payble);
            // headerID stays Guid.Empty unless the lookup finds the invoice.
            if (headerID == Guid.Empty)
            {
                MyMessageBox.Show("فاکتوری با این شماره سند یافت نشد", "", MyMessageBoxIcon.Error);
                return;
            }
            dgvDocs.Rows.Add(docNumber, payble);
            _total += payble;
            // For example, 1200000 plus 350000 shows as "جمع: 1,550,000".
            lblTotal.Text = string.Format("جمع: {0:#,0}", _total);
        }

        private void txtDocNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && txtDocNumber.Text != string.Empty)
            {
                AddDoc(txtDocNumber.Text);
                // The box is cleared after every Enter, even when the number was refused.
                txtDocNumber.Clear();
            }
        }
    }
}
