/*
 * Holds the plain records passed to and from the scale: device details, products and keyed
 * products, hot key places, specs, salesmen, text settings, and received invoices with their
 * lines. Most of them are bare properties. The product and salesman records start with a SendType
 * of "DWL", so a new one is written unless it is set to "CLR". SpecItem keeps the one shared table
 * here: a static list of spec numbers, default values and descriptions, which both its lookup and
 * its default block read.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace CyveVel
{
    // Data classes of the LSG scale connector, written from ScaleConnector's and ValvoTo's use of them.
    public class ScaleDetail
    {
        public int Result { get; set; }
        public string Name { get; set; }
        public IPAddress IP { get; set; }
        public string Mac { get; set; }
        public int ID { get; set; }
        public string StoreName { get; set; }
        public string Version { get; set; }
    }

    public class PluItems
    {
        /// <summary>
        /// Starts as SendType.Write, so sending an unchanged item writes it; setting "CLR" deletes
        /// it instead.
        /// </summary>
        public string SendType { get; set; } = CyveVel.SendType.Write;
        public int PluNo { get; set; }
        public string ItemCode { get; set; }
        public string IndexBarcode { get; set; }
        public PluUnitType PluUnit { get; set; }
        public int UnitPrice { get; set; }
        public int PluCost { get; set; }
        public double Tare { get; set; }
        public int PrintFormat { get; set; }
        public int BarFormat { get; set; }
        public int BarFlags { get; set; }
        public string PluName { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
        public string Text7 { get; set; }
        public PrintorNotType SaleDatePrint { get; set; }
        public PrintorNotType SaleTimePrint { get; set; }
        public PrintorNotType ShelfDatePrint { get; set; }
        public int ShelfDate { get; set; }
        public double TaxRate { get; set; }
        public int PluMode { get; set; }
        public int Result { get; set; }
    }

    /// <summary>
    /// A product sent with SendKeys, with the hot key number it is placed on (0 for none).
    /// </summary>
    public class KeyItem : PluItems
    {
        public int HotKey { get; set; }
    }

    public class HotKeyItem
    {
        public int PageNo { get; set; }
        public int KeyNo { get; set; }
        public int PluNo { get; set; }
        public int Result { get; set; }
    }

    public class SpecItem
    {
        // Spec number, default value and description of the specs the connector writes.
        private static readonly object[,] Specs =
        {
            { 0, 0, "فرمت چاپ اول" }, { 1, 0, "فرمت بارکد اول" }, { 2, 0, "نوع بارکد جمع اول" },
            { 5, 0, "فرمت چاپ دوم" }, { 6, 0, "فرمت بارکد دوم" }, { 7, 0, "نوع بارکد جمع دوم" },
            { 21, 1, "کاغذ لیبل" }, { 40, 1, "شماره دستگاه" }, { 192, 0, "نمایش پیغام" },
            { 246, 0, "کاغذ رسید" }, { 281, 0, "قفل ترازو" }
        };

        public int SpecNo { get; set; }
        public int SpecValue { get; set; }
        public string SpecDesc { get; set; }
        public bool DefaultSpec { get; set; }
        public int Result { get; set; }

        public string GetSpecDesc(int specNo)
        {
            // Scans the rows in table order and returns the description of the first row with that
            // number. A number not in the table, such as 3, gives the empty string, not null. The
            // method reads only the static table, so any instance gives the same answer.
            for (int i = 0; i < Specs.GetLength(0); i++)
                if ((int)Specs[i, 0] == specNo)
                    return (string)Specs[i, 2];
            return string.Empty;
        }

        /// <summary>
        /// The opening of a spec block holding every known spec at its default value.
        /// </summary>
        public string GetDefaultSpec()
        {
            // Opens with a blank line and a DWL TMS header. Then each row adds one tab-separated
            // line of its number and default, each ending in a tab and CRLF. The row {21, 1, ...}
            // adds "TMS\t21\t1\t\r\n". The descriptions are never part of the block.
            string res = "\r\nDWL\tTMS\t\r\n";
            for (int i = 0; i < Specs.GetLength(0); i++)
                res += "TMS\t" + Specs[i, 0] + "\t" + Specs[i, 1] + "\t\r\n";
            return res;
        }
    }

    public class SalesmanItem
    {
        public string SendType { get; set; } = CyveVel.SendType.DWL;
        public int Number { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public int PriceChangeLow { get; set; }
        public int PriceChangeHigh { get; set; }
        public string Code { get; set; }

        /// <summary>
        /// Rights table of the salesman: 1 may lower the price, 2 may raise it, 3 both.
        /// </summary>
        public int GetRightTabel(SalesmanItem salesman)
        {
            // Reads the salesman passed in, not this instance, and only a positive limit counts.
            // Low 5 with high 0 gives 1|0 = 1, both positive give 1|2 = 3, and zero or negative
            // limits give 0.
            return (salesman.PriceChangeLow > 0 ? 1 : 0) | (salesman.PriceChangeHigh > 0 ? 2 : 0);
        }
    }

    public class TextSettingItem
    {
        public string StorName { get; set; }
        public string DeviceName { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
        public string Text7 { get; set; }
        public string Text8 { get; set; }
        public int Result { get; set; }
    }

    public class Setting
    {
        public int DeviceNumber { get; set; }
        public string StoreName { get; set; }
        public string DeviceName { get; set; }
    }

    /// <summary>
    /// One invoice read from a scale, with its lines in Details. InvoiceReceivedEventArgs carries a
    /// list of these.
    /// </summary>
    public class InvoiceHeader
    {
        public int Result { get; set; }
        public int DeviceNo { get; set; }
        public string DeviceIP { get; set; }
        public string DateTime { get; set; }
        public int FID { get; set; }
        public int SID { get; set; }
        public int Salesman { get; set; }
        public List<InvoiceDetails> Details { get; set; }
    }

    public class InvoiceDetails
    {
        public int SubID { get; set; }
        public int PLU { get; set; }
        public string PLUName { get; set; }
        public int Class { get; set; }
        public int Dept { get; set; }
        public int CoFID { get; set; }
        public decimal Amount { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal Cost { get; set; }
        public decimal Tax { get; set; }
        public InvoicUnitType Unit { get; set; }
        public InvoiceType InvoiceType { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
    }

    public class InvoiceReceivedEventArgs : EventArgs
    {
        public List<InvoiceHeader> NewInvoice { get; set; }
    }
}
