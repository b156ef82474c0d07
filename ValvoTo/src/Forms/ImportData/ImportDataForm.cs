using System;
using System.Windows.Forms;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.ImportData
{
    /// <summary>
    /// Chooses what to bring over from another database on this server: buy documents, sale documents or
    /// paid cheques; each opens its own import window.
    /// </summary>
    public partial class ImportDataForm : ForInheritForm
    {
        public ImportDataForm()
        {
            InitializeComponent();
        }

        private void btnBuyDocs_Click(object sender, EventArgs e)
        {
            ShowImportForm(new ImportBuyDocsForm());
        }

        private void btnSaleDocs_Click(object sender, EventArgs e)
        {
            ShowImportForm(new ImportSaleDocsForm());
        }

        private void btnPayCheques_Click(object sender, EventArgs e)
        {
            ShowImportForm(new ImportPayChequeForm());
        }

        private void ShowImportForm(Form frm)
        {
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
            frm.Dispose();
        }
    }
}
