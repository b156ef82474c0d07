using System;
using System.Globalization;

namespace WelteNix
{
    public class SaleRecord
    {
        /// <summary>
        /// Gets or sets the identifier number.
        /// </summary>
        public uint ID { get; set; }

        /// <summary>
        /// Gets or sets the PLU identifier number.
        /// </summary>
        public uint PLU_ID { get; set; }

        /// <summary>
        /// Gets or sets the weight of item.
        /// </summary>
        public uint Weight { get; set; }

        /// <summary>
        /// Gets or sets the quantity of item.
        /// </summary>
        public uint Quantity { get; set; }

        /// <summary>
        /// Gets or sets the unit price of item.
        /// </summary>
        public uint UnitPrice { get; set; }

        /// <summary>
        /// Gets or sets the total price of item.
        /// </summary>
        public uint TotalPrice { get; set; }

        /// <summary>
        /// Gets or sets the name of the item.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the barcode string of the item.
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Gets or sets external invoice identifier number.
        /// </summary>
        public uint Factor_Number { get; set; }

        /// <summary>
        /// Gets or sets barcode of invoice.
        /// </summary>
        public string Factor_Barcode { get; set; }

        /// <summary>
        /// Gets or sets the sale type.
        /// </summary>
        public SaleType Type { get; set; }

        /// <summary>
        /// Gets or sets the tax percent (0-100).
        /// </summary>
        public uint Tax { get; set; }

        /// <summary>
        /// Gets or sets the discount percent (0-100).
        /// </summary>
        public uint Discount { get; set; }

        /// <summary>
        /// Gets or sets the record year.
        /// </summary>
        public uint Year { get; set; }

        /// <summary>
        /// Gets or sets the record month.
        /// </summary>
        public uint Month { get; set; }

        /// <summary>
        /// Gets or sets the record day.
        /// </summary>
        public uint Day { get; set; }

        /// <summary>
        /// Gets or sets the record hout.
        /// </summary>
        public uint Hour { get; set; }

        /// <summary>
        /// Gets or sets the record minute.
        /// </summary>
        public uint Minute { get; set; }

        /// <summary>
        /// Gets or sets the record second.
        /// </summary>
        public uint Second { get; set; }

        public RecordType RecordType { get; set; }

        /// <summary>
        /// Gets the Persian date.
        /// </summary>
        public DateTime GetDate()
        {
            // Year, Month and Day are read as Persian calendar values and converted to a Gregorian
            // DateTime.
            var persianCalendar = new PersianCalendar();
            var date = DateTime.Now;
            try {
                // Invalid fields, such as all zeros, throw here. The exception is swallowed, and
                // the current local time is returned instead.
                date = new DateTime((int)this.Year, (int)this.Month, (int)this.Day, (int)this.Hour, (int)this.Minute, (int)this.Second, persianCalendar);
            }
            catch { }
            return date;
        }
    }
}
