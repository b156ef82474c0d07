// This program's own report layouts that its print code creates as CrystalReports.X, in their
// plainest form: each declares, section by section, the objects that the print code sets by
// name. Where the CrystalReports library holds the same layout, the class here is that layout.
using CrystalDecisions.CrystalReports.Engine;

namespace ValvoTo.CrystalReports
{
    /// <summary>
    /// Two sections are declared: ten objects in Section1 and twelve in Section4. Each string gives
    /// its names separated by single spaces, so no object name here can contain a space.
    /// lblPriceType1 is the one lbl-prefixed name among the txt objects of Section4.
    /// </summary>
    public class CSBuyInvoiceCRA4 : ReportClass
    {
        public CSBuyInvoiceCRA4()
        {
            Add("Section1", "txtSalesroomName txtSalesroomAddress txtSalesroomPhone txtInvoiceNumber txtDocNumber txtDate txtLegalCustomerName txtCustomerName txtCustomerPhone txtCustomerAddress");
            Add("Section4", "txtGoodTotalCount txtTotalPrice txtDiscount txtTotalPriceAfterDiscount txtTaxAndToll txtPayble txtPaybleText lblPriceType1 txtPayMethod txtRemainder txtSpecialMessage txtDescription");
        }
    }

    /// <summary>
    /// This layout and DeliverCashReport share txtCashName, txtDateFrom, txtDateTo and
    /// txtTotalSale. Only this one has txtReportDate; only the cash layout has txtUserName and
    /// txtCashAmount.
    /// </summary>
    public class DeliverUserReport : ReportClass
    {
        public DeliverUserReport()
        {
            Add("Section1", "txtReportDate txtCashName txtDateFrom txtDateTo");
            Add("Section4", "txtTotalSale");
        }
    }

    public class DeliverCashReport : ReportClass
    {
        public DeliverCashReport()
        {
            Add("Section1", "txtCashName txtUserName txtDateFrom txtDateTo");
            Add("Section4", "txtTotalSale txtCashAmount");
        }
    }

    /// <summary>
    /// This is the one layout in this file that declares a Section2 as well as Section1 and
    /// Section4. SaleReportBySupplier8cm, below, keeps just txtDate and txtCS in Section1.
    /// </summary>
    public class SaleReportBySupplier : ReportClass
    {
        public SaleReportBySupplier()
        {
            Add("Section1", "txtSalesroomName txtSalesroomPhone txtDate txtCustomerCode txtLegalCustomerName txtCustomerName txtCustomerPhone txtCustomerAddress");
            Add("Section2", "txtGoodCode1Name txtGoodCode2Name");
            Add("Section4", "txtTotalBuy txtTotalBuyReturn txtTotalSale txtTotalSaleReturn txtTotalExistCount txtSumPrice");
        }
    }

    public class SaleReportBySupplier8cm : ReportClass
    {
        public SaleReportBySupplier8cm()
        {
            Add("Section1", "txtDate txtCS");
        }
    }

    /// <summary>
    /// All sixteen objects sit in Section1. Apart from txtDate, their names carry no txt or lbl
    /// prefix, unlike the rest of this file.
    /// </summary>
    public class EndAccountSupplier : ReportClass
    {
        public EndAccountSupplier()
        {
            Add("Section1", "SaleRoom txtDate SupplierName SumBuyRial SumBuyCount SumReturnBuyRial SumReturnBuyCount ExistGoodRial ExistGoodCount SumSaleRial SumSaleCount SumPayRial Percent PercentRial KarkardeKhales Remind");
        }
    }

    /// <summary>
    /// CSMoeinDetails and CSMoeinA4 declare the same eight Section1 names in the same order, so
    /// here the two differ only by class name.
    /// </summary>
    public class CSMoeinDetails : ReportClass
    {
        public CSMoeinDetails()
        {
            Add("Section1", "txtSalesroomName txtSalesroomAddress txtDate txtCustomerCode txtLegalCustomerName txtCustomerName txtCustomerAddress txtRemainder");
        }
    }

    public class CSMoeinA4 : ReportClass
    {
        public CSMoeinA4()
        {
            Add("Section1", "txtSalesroomName txtSalesroomAddress txtDate txtCustomerCode txtLegalCustomerName txtCustomerName txtCustomerAddress txtRemainder");
        }
    }

    /// <summary>
    /// CSMoein puts txtReminder and txtState in Section4, while CSMoeinReminder declares the same
    /// six names all in Section1.
    /// </summary>
    public class CSMoein : ReportClass
    {
        public CSMoein()
        {
            Add("Section1", "txtSalesroomName txtAccountTitle txtDate txtCSName");
            Add("Section4", "txtReminder txtState");
        }
    }

    public class CSMoeinReminder : ReportClass
    {
        public CSMoeinReminder()
        {
            Add("Section1", "txtSalesroomName txtAccountTitle txtDate txtCSName txtReminder txtState");
        }
    }

    public class StokTakingFormCR : ReportClass
    {
        public StokTakingFormCR()
        {
            Add("Section1", "txtDate txtStore txtGroup txtCounterUer txtRegUser");
        }
    }

    public class StoreToStore : ReportClass
    {
        public StoreToStore()
        {
            Add("Section1", "txtSalesroomName txtDocNumber txtDate txtUser txtSStore txtDStore txtDescription");
            Add("Section4", "txtTotalCount");
        }
    }

    public class SaleStoreExit : ReportClass
    {
        public SaleStoreExit()
        {
            Add("Section1", "txtSequenceNumber txtDocNumbers txtDate txtUserName txtCustomerName");
            Add("Section4", "txtGoodCount");
        }
    }

    /// <summary>
    /// All twelve objects of this layout are in Section1, with no Section4 block.
    /// </summary>
    public class GetPayPrint8 : ReportClass
    {
        public GetPayPrint8()
        {
            Add("Section1", "txtTitle txtSalesroomName txtSalesroomPhone txtDocNumber txtDate txtLegalCustomerName txtCustomerName txtCustomerPhone txtCustomerAddress txtText txtRemainder txtDescription");
        }
    }

    public class BlankBoxPrint : ReportClass
    {
        public BlankBoxPrint()
        {
            Add("Section1", "txtReportName txtReport");
        }
    }

    /// <summary>
    /// These classes add nothing to their bases. The global:: prefix is required because inside
    /// ValvoTo.CrystalReports the bare name CrystalReports resolves to this namespace, so
    /// CrystalReports.LateralPrint would name this class itself. Code in ValvoTo that writes
    /// CrystalReports.X gets these classes.
    /// </summary>
    public class LateralPrint : global::CrystalReports.LateralPrint
    {
    }

    public class LateralPrint2 : global::CrystalReports.LateralPrint2
    {
    }

    public class SaleAndBuyReturnInvoiceA4 : global::CrystalReports.SaleAndBuyReturnInvoiceA4
    {
    }

    public class SaleAndBuyReturnInvoice8C : global::CrystalReports.SaleAndBuyReturnInvoice8C
    {
    }

    public class GetPayPrintA4 : global::CrystalReports.GetPayPrintA4
    {
    }
}

namespace ValvoTo.CrystalReports.GoodTag
{
    /// <summary>
    /// The tag layouts follow the same pattern: each class takes its whole layout from the
    /// same-named base in global::CrystalReports.GoodTag, and global:: keeps that base from
    /// resolving to this namespace's own class.
    /// </summary>
    public class GoodTag2 : global::CrystalReports.GoodTag.GoodTag2
    {
    }

    public class GoodTag2WithoutPercent : global::CrystalReports.GoodTag.GoodTag2WithoutPercent
    {
    }

    public class GoodTag2A41In1 : global::CrystalReports.GoodTag.GoodTag2A41In1
    {
    }

    public class GoodTag2A42In1 : global::CrystalReports.GoodTag.GoodTag2A42In1
    {
    }

    public class GoodTag2A44In1 : global::CrystalReports.GoodTag.GoodTag2A44In1
    {
    }

    public class GoodTag2A412In1 : global::CrystalReports.GoodTag.GoodTag2A412In1
    {
    }

    public class GoodTag2A424In1 : global::CrystalReports.GoodTag.GoodTag2A424In1
    {
    }
}
