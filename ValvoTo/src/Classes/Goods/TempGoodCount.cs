/*
 * Holds a Good together with a decimal count and a whole-number unit price, all set through the
 * constructor.
 */
namespace ValvoTo.Classes.Goods
{
    public class TempGoodCount
    {
        public Good Good { get; set; }
        public decimal Count { get; set; }
        public long UnitPrice { get; set; }

        public TempGoodCount(Good good , decimal count , long unitPrice)
        {
            this.Good = good ;
            this.Count = count ;
            this.UnitPrice = unitPrice ;
        }
    }
}
