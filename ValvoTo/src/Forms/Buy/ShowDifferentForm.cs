using System.Data;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Buy
{
    /// <summary>
    /// Lists the differences between the Excel list and the store receipt that BuyWithExcellForm
    /// works out: per good code the shortage (Less), the excess (More) and a note.
    /// </summary>
    public partial class ShowDifferentForm : ForInheritForm
    {
        public ShowDifferentForm(DataTable differences)
        {
            InitializeComponent();
            dgvDifferences.DataSource = differences;
        }
    }
}
