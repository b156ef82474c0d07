// The report layouts that the Cached* wrappers of this folder create, in their plainest form:
// each declares, section by section, the objects that the print code sets by name.
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalReports
{
    public class LateralPrint : ReportClass
    {
        public LateralPrint()
        {
            Add("Section1", "txtTitle txtInvoiceNumber txtDate txtTime txtCustomerName txtPriceType");
            Add("Section4", "txtDescription");
        }
    }

    // One ticket per good: the print code sets the name and price before each print.
    public class LateralPrint2 : ReportClass
    {
        public LateralPrint2()
        {
            Add("Section1", "txtTitle txtInvoiceNumber txtDate txtTime txtGoodName txtPrice txtPriceType");
        }
    }

    public class SaleAndBuyReturnInvoiceA4 : ReportClass
    {
        public SaleAndBuyReturnInvoiceA4()
        {
            Add("Section1", "txtHeaderName txtSalesroomName txtSalesroomAddress txtSalesroomPhone txtDocNumber txtDate txtLegalCustomerName txtCustomerName txtCustomerPhone txtCustomerAddress");
            Add("Section4", "txtPayble txtPaybleText lblPriceType1 txtRemainder txtDescription");
        }
    }

    // The header (section 0) holds the logo, its frame and Text26, which the print code keeps in
    // place while it moves the other header objects up.
    public class SaleAndBuyReturnInvoice8C : ReportClass
    {
        public SaleAndBuyReturnInvoice8C()
        {
            Add("Section1", "Text26 txtSalesroomName txtHeaderName txtSalesroomAddress txtSalesroomPhone txtDocNumber txtDate CustomerName txtCustomerName txtCSAddressLabel txtCustomerAddress", null, "Logo2 Box1");
            Add("Section4", "txtTotalPrice txtTotalPriceAfterDiscount txtPayble lblPriceType1 txtBeforAccount txtRemainder");
        }
    }

    public class GetPayPrintA4 : ReportClass
    {
        public GetPayPrintA4()
        {
            Add("Section1", "txtTitle txtSalesroomName txtSalesroomPhone txtDocNumber txtDate txtLegalCustomerName txtCustomerName txtCustomerPhone txtCustomerAddress txtText txtRemainder txtDescription");
        }
    }

    // An empty page: printing it opens the cash drawer wired to the receipt printer.
    public class OpenCashDrawer : ReportClass
    {
    }

    public class ReciptReport : ReportClass
    {
    }
}
