/*
 * Holds a carts amount as a string for the sale report.
 */
using System;

namespace CrystalReports.Sale
{
    public class DeliverCashFieldsClass
    {
        public String CartsAmount { get; set; }
    }
}
