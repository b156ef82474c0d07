using System;
using System.Data;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// Sale invoices that were edited between two dates: the copy kept of each invoice before the
    /// edit, with its lines.
    /// </summary>
    public partial class ShowEditedSaleForm : ForInheritForm
    {
        private static ShowEditedSaleForm _instance;

        public ShowEditedSaleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One open instance; a later call brings it to the front.
        /// </summary>
        public static ShowEditedSaleForm Constructor()
        {
            if (_instance == null || _instance.IsDisposed)
                _instance = new ShowEditedSaleForm();
            else
                _instance.Activate();
            return _instance;
        }

        private void ShowEditedSaleForm_Load(object sender, EventArgs e)
        {
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            DataSet dsDocs = SaleHeaderDocClass.GetEditedDocs(pccFrom.CurrentDate, pccTo.CurrentDate);
            SaleDeletedHeaderDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, dsDocs, true);
        }

        protected override void OnClosed(EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }
    }
}
