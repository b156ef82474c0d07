/*
 * Plain data holder pairing a Good with its code, count, buy price and sale price, with no logic
 * of its own.
 */
using System;
using ValvoTo.Classes.Goods;

namespace ValvoTo.Classes.Buy
{
    public class ShoppingList
    {
        public ShoppingList()
        {

        }



        public string Code { get; set; }

        public decimal Count { get; set; }

        public Int64 BuyPrice { get; set; }

        public Int64 SalePrice { get; set; }

        public Good good { get; set; }
    }
}
