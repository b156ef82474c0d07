using System;
using System.Collections.Generic;

namespace WelteNix
{
    /// <summary>
    /// Groups the sale records of one invoice together with its totals and identifiers.
    /// </summary>
    public class Invoice
    {
        /// <summary>
        /// Gets or sets type of invoice.
        /// </summary>
        public InvoiceType InvoiceType { get; set; }

        /// <summary>
        /// Gets or sets external invoice identifier number.
        /// </summary>
        public uint Factor_Number { get; set; }

        /// <summary>
        /// Gets or sets barcode of invoice.
        /// </summary>
        public string Factor_Barcode { get; set; }

        /// <summary>
        /// Gets or sets total weight of invoice.
        /// </summary>
        public uint TotalWeight { get; set; }

        /// <summary>
        /// Gets or sets total quantity of invoice.
        /// </summary>
        public uint TotalQuantity { get; set; }

        /// <summary>
        /// Gets or sets the name of the user that created this invoice.
        /// </summary>
        public string CreateUser { get; set; }

        /// <summary>
        /// Gets or sets the date of the invoice.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the sale records of this invoice.
        /// </summary>
        public List<SaleRecord> Records { get; set; }
    }
}
