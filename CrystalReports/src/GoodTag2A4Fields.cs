/*
 * Plain data holder with four numbered slots. Each slot has a good name, a price, a discount, a
 * percent, a code and barcode bytes. Every property only stores and returns its backing field,
 * with no checks or formatting.
 */
namespace CrystalReports
{
	/// <summary>
	/// Prices, discounts and percents are kept as strings, so any number formatting must happen
	/// before assignment. A property that was never set reads as null.
	/// </summary>
	public class GoodTag2A4Fields
	{
		/// <summary>
		/// This is slot 1 of 4, and the same pattern repeats for slots 2, 3 and 4 in each field
		/// group below.
		/// </summary>
		public string GoodName1
		{
			get
			{
				return goodName1;
			}

			set
			{
				goodName1 = value;
			}
		}
		private string goodName1;

		public string GoodName2
		{
			get
			{
				return goodName2;
			}
			set
			{
				goodName2 = value;
			}
		}
		private string goodName2;

		public string GoodName3
		{
			get
			{
				return goodName3;
			}
			set
			{
				goodName3 = value;
			}
		}
		private string goodName3;
		public string GoodName4
		{
			get
			{
				return goodName4;
			}
			set
			{
				goodName4 = value;
			}
		}
		private string goodName4;

		/// <summary>
		/// Kept as text exactly as given; nothing here parses it or checks that it is numeric.
		/// </summary>
		public string Price1
		{
			get
			{
				return price1;
			}
			set
			{
				price1 = value;
			}
		}
		private string price1;

		public string Price2
		{
			get
			{
				return price2;
			}
			set
			{
				price2 = value;
			}
		}
		private string price2;

		public string Price3
		{
			get
			{
				return price3;
			}
			set
			{
				price3 = value;
			}
		}
		private string price3;

		public string Price4
		{
			get
			{
				return price4;
			}
			set
			{
				price4 = value;
			}
		}
		private string price4;

		public string Discount1
		{
			get
			{
				return discount1;
			}
			set
			{
				discount1 = value;
			}
		}
		private string discount1;

		public string Discount2
		{
			get
			{
				return discount2;
			}
			set
			{
				discount2 = value;
			}
		}
		private string discount2;

		public string Discount3
		{
			get
			{
				return discount3;
			}
			set
			{
				discount3 = value;
			}
		}
		private string discount3;

		public string Discount4
		{
			get
			{
				return discount4;
			}
			set
			{
				discount4 = value;
			}
		}
		private string discount4;

		/// <summary>
		/// Percent and Discount are separate fields, and neither is worked out from the price here.
		/// </summary>
		public string Percent1
		{
			get
			{
				return percent1;
			}
			set
			{
				percent1 = value;
			}
		}
		private string percent1;

		public string Percent2
		{
			get
			{
				return percent2;
			}
			set
			{
				percent2 = value;
			}
		}
		private string percent2;

		public string Percent3
		{
			get
			{
				return percent3;
			}
			set
			{
				percent3 = value;
			}
		}
		private string percent3;

		public string Percent4
		{
			get
			{
				return percent4;
			}
			set
			{
				percent4 = value;
			}
		}
		private string percent4;

		/// <summary>
		/// Code1 to Code4 are separate from BarCode1 to BarCode4, so setting a code does not fill
		/// the matching barcode bytes.
		/// </summary>
		public string Code1
		{
			get
			{
				return code1;
			}
			set
			{
				code1 = value;
			}
		}
		private string code1;

		public string Code2
		{
			get
			{
				return code2;
			}
			set
			{
				code2 = value;
			}
		}
		private string code2;

		public string Code3
		{
			get
			{
				return code3;
			}
			set
			{
				code3 = value;
			}
		}
		private string code3;

		public string Code4
		{
			get
			{
				return code4;
			}
			set
			{
				code4 = value;
			}
		}
		private string code4;

		/// <summary>
		/// The array reference is stored and returned as is, not copied, so changes made to the
		/// array after assignment show through this property.
		/// </summary>
		public byte[] BarCode1
		{
			get
			{
				return barCode1;
			}
			set
			{
				barCode1 = value;
			}
		}
		private byte[] barCode1;

		public byte[] BarCode2
		{
			get
			{
				return barCode2;
			}
			set
			{
				barCode2 = value;
			}
		}
		private byte[] barCode2;

		public byte[] BarCode3
		{
			get
			{
				return barCode3;
			}
			set
			{
				barCode3 = value;
			}
		}
		private byte[] barCode3;

		public byte[] BarCode4
		{
			get
			{
				return barCode4;
			}
			set
			{
				barCode4 = value;
			}
		}
		private byte[] barCode4;
	}
}
