using System.Data;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.StokTaking
{
    /// <summary>
    /// Shows the running stock-takings that the alarms panel got from GetAlarms. ReportType only
    /// names the alarm kind, so it is left out of a copy of the table.
    /// </summary>
    public partial class ShowStockTakingInfoForm : ForInheritForm
    {
        public ShowStockTakingInfoForm(DataTable stockTakingDt)
        {
            InitializeComponent();
            var dt = stockTakingDt.Copy();
            if (dt.Columns.Contains("ReportType"))
                dt.Columns.Remove("ReportType");
            grxStockTaking.SetDataSource(dt, true);
        }
    }
}
