namespace Arvin.Model
{
    /// <summary>One PLU (good) sent to a Radin scale's memory.</summary>
    public class netPLU
    {
        public int memory { get; set; }
        public int plu_index { get; set; }
        public int prod_id { get; set; }
        public string barcode { get; set; }
        public string name { get; set; }
        public int price { get; set; }
        public int unit { get; set; }
    }

    public class netReceiptHeader
    {
        public int Workstation_number { get; set; }
        public int Receipt_no { get; set; }
    }

    public class netReceiptDetail
    {
        public int Serial_no { get; set; }
        public int Product_id { get; set; }
        public int Weight_quantity { get; set; }
        public int Unit { get; set; }
    }
}
