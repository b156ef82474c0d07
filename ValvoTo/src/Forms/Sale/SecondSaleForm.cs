using System.Data;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// The customer's window on the second monitor: the current invoice's rows and its payable total.
    /// </summary>
    public partial class SecondSaleForm : Global.ForInheritForm
    {
        public SecondSaleForm()
        {
            InitializeComponent();
        }

        public void RefreshForm(DataTable dt, string totalPrice)
        {
            dgvItems.DataSource = dt;
            lblTotal.Text = totalPrice;
        }
    }
}
