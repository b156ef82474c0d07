namespace WelteNix
{
    /// <summary>
    /// Represents a PLU item on the device.
    /// </summary>
    public class PLU
    {
        /// <summary>
        /// Gets or sets the PLU identifier number.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public uint ID { get; set; }

        /// <summary>
        /// Gets or sets the barcode string.
        /// </summary>
        /// <value>
        /// The barcode.
        /// </value>
        public string Barcode { get; set; }

        /// <summary>
        /// Gets or sets the virtual code string, it used just when scan the item barcode manually on device scanner.
        /// </summary>
        /// <value>
        /// The virtual code.
        /// </value>
        public string VirtualCode { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the price of the item.
        /// </summary>
        /// <value>
        /// The price.
        /// </value>
        public uint Price { get; set; }

        /// <summary>
        /// Gets or sets the discount percent (0-100).
        /// </summary>
        /// <value>
        /// The type of the discount.
        /// </value>
        public byte DiscountPercent { get; set; }

        /// <summary>
        /// Gets or sets the tax percent (0-100).
        /// </summary>
        /// <value>
        /// The type of the tax.
        /// </value>
        public uint TaxPercent { get; set; }

        /// <summary>
        /// Gets or sets the group number.
        /// </summary>
        /// <value>
        /// The group number.
        /// </value>
        public uint GroupNumber { get; set; }

        /// <summary>
        /// Gets or sets type of the item.
        /// </summary>
        public PLUType Plu_Type { get; set; }

        /// <summary>
        /// Gets or sets the stock quantity of the item.
        /// </summary>
        /// <value>
        /// The stock.
        /// </value>
        public uint Stock { get; set; }

        /// <summary>
        /// Gets or sets the purchase price.
        /// </summary>
        /// <value>
        /// The purchase price.
        /// </value>
        public uint ThePurchasePrice { get; set; }

        /// <summary>
        /// Gets or sets the point of order that will appears.
        /// </summary>
        /// <value>
        /// The point of order.
        /// </value>
        public uint PointOfOrder { get; set; }
    }
}
