// The price tag layouts that the Cached* wrappers of this folder create, in their plainest form:
// each declares the objects that the tag printing code sets by name.
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalReports.GoodTag
{
    public class GoodTag2 : ReportClass
    {
        public GoodTag2()
        {
            Add("Section3", "txtGoodName txtPrice1 txtPrice lblDiscount txtDiscountPercent txtPrice2 txtPriceWithDiscount");
        }
    }

    public class GoodTag2WithoutPercent : ReportClass
    {
        public GoodTag2WithoutPercent()
        {
            Add("Section3", "txtGoodName txtPrice1 txtPrice lblDiscount txtPrice2 txtPriceWithDiscount");
        }
    }

    // The A4 sheets print four tags a row, one GoodTag2A4Fields row a line; the sheets differ in
    // tag size only.
    public abstract class GoodTag2A4 : ReportClass
    {
        protected GoodTag2A4()
        {
            Add("Section3", "lblPrice1 lblPrice2 lblPrice3 lblPrice4 lblDiscount1 lblDiscount2 lblDiscount3 lblDiscount4",
                "GoodName11 GoodName21 GoodName31 GoodName41 Discount11 Discount21 Discount31 Discount41");
        }
    }

    public class GoodTag2A41In1 : GoodTag2A4
    {
    }

    public class GoodTag2A42In1 : GoodTag2A4
    {
    }

    public class GoodTag2A44In1 : GoodTag2A4
    {
    }

    public class GoodTag2A412In1 : GoodTag2A4
    {
    }

    public class GoodTag2A424In1 : GoodTag2A4
    {
    }
}
