using System;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.StokTaking;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.StokTaking
{
    /// <summary>
    /// گزارش انبار گردانی: lists the counts and shows the goods of the chosen one from the
    /// StokingGoodsReport procedure (StokTakingClass.StockTakingReport).
    /// </summary>
    public partial class StokingGoodsReportForm : ForInheritForm
    {
        public StokingGoodsReportForm()
        {
            InitializeComponent();
        }

        private void StokingGoodsReportForm_Load(object sender, EventArgs e)
        {
            // Without select permission SetGrid hides the grid and shows the label instead.
            StokTakingClass.SetGrid(grxDocs, lblNotPermissionForUsers, StokTakingClass.GetStokTaking(string.Empty), false);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            var row = grxDocs.CurrentRow;
            if (row == null || !(row.Cells[StokTakingClass.Fields.StokTakingID.ToString()]?.Value is Guid stokID) ||
                !(row.Cells[StokTakingClass.Fields.StoreID.ToString()]?.Value is Guid storeID))
            {
                MyMessageBox.Show("لطفا یک انبار گردانی را انتخاب نمایید", "گزارش انبار گردانی", MyMessageBoxIcon.Warning);
                return;
            }
            // StockTakingReport logs the error and returns null.
            var dt = StokTakingClass.StockTakingReport(stokID, storeID);
            if (dt == null)
                return;
            ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);
            grxReport.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            grxReport.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            grxReport.SetDataSource(dt, true);
        }
    }
}
