// Report layouts that this program's print code takes from the CrystalReports namespaces (by
// `using CrystalReports...`) and that only this program creates, in their plainest form.
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalReports
{
    public class BranchReport : ReportClass
    {
        public BranchReport()
        {
            Add("Section1", "txtPrintDate txtBranch txtUser txtDateFrom txtDateTo txtFirst");
            Add("Section4", "txtTotalGet txtTotalPay txtReminder");
        }
    }
}

namespace CrystalReports.GoodTag
{
    public class GoodTag1 : ReportClass
    {
        public GoodTag1()
        {
            Add("Section3", "txtGoodName lblPrice1 txtPrice");
        }
    }

    // Three tags a row.
    public class GoodTag1A4 : ReportClass
    {
        public GoodTag1A4()
        {
            Add("Section3", "lblPrice1 lblPrice2 lblPrice3 txtPrice1 txtPrice2 txtPrice3", "GoodName11 GoodName21 GoodName31 Price11 Price21 Price31");
        }
    }
}
