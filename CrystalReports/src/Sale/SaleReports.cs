// The sale report layouts that the Cached* wrappers of this folder create, in their plainest
// form: each declares the objects that the print code sets by name.
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalReports.Sale
{
    public class SaleInvoiceCR : ReportClass
    {
    }

    public class SaleInvoiceCRStyle2 : ReportClass
    {
    }

    public class SaleInvoiceCRStyle3 : ReportClass
    {
    }

    public class SaleInvoiceCRStyle4 : ReportClass
    {
    }

    public class SaleInvoiceCRStyle6 : ReportClass
    {
    }

    public class SaleInvoiceCRStyle7 : ReportClass
    {
    }

    public class SaleDetailReport : ReportClass
    {
        public SaleDetailReport()
        {
            Add("Section1", "txtDateFrom txtDateTo txtCash txtUser");
            Add("Section4", "txtTotalCount txtTotalAmount txtTotalDiscount txtTotalProfit txtCashReminder");
        }
    }
}
