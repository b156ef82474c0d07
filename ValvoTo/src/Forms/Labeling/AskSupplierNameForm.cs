using System;
using System.Data;
using ValvoTo.Classes.CS;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Labeling
{
    /// <summary>
    /// Asks the supplier name printed on labels. The suppliers are offered in the list, any text
    /// may be typed, and OK keeps it in the SupplierNameForLabeling setting that the label reads.
    /// </summary>
    public partial class AskSupplierNameForm : ForInheritForm
    {
        public AskSupplierNameForm()
        {
            InitializeComponent();
            DataTable suppliers = CSClass.GetAllJustSupplier(true);
            if (suppliers != null)
                foreach (DataRow row in suppliers.Rows)
                    cmbSupplier.Items.Add(row[CSClass.Fields.FullName.ToString()].ToString());
            cmbSupplier.Text = Properties.Settings.Default.SupplierNameForLabeling;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.SupplierNameForLabeling = cmbSupplier.Text.Trim();
            Properties.Settings.Default.Save();
        }
    }
}
