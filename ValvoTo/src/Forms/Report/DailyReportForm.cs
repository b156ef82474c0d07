using System;
using System.Data;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Report
{
    /// <summary>
    /// The sale of each day between two dates (SaleHeaderDocClass.GetSaleWeeklyPrice), its profit
    /// reckoned by the average or the last buy price; the last seven days to begin with.
    /// </summary>
    public partial class DailyReportForm : ForInheritForm
    {
        public DailyReportForm()
        {
            InitializeComponent();
            pccTo.CurrentDate = DateTime.Now;
            pccFrom.CurrentDate = DateTime.Now.AddDays(-6);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            DataTable dt = SaleHeaderDocClass.GetSaleWeeklyPrice(pccFrom.CurrentDate, pccTo.CurrentDate, chkLastBuyPrice.Checked);
            if (dt != null)
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);
            extendedGridEXView1.SetDataSource(dt, true);
        }
    }
}
