/*
 * Plain data holder of eleven string properties for one good: a row value, its name, three codes,
 * buy and sale totals, return counts, an existing count and an average. Each property only stores
 * and returns its field.
 */
namespace CrystalReports
{
	public class SaleBySupplierPrintFieldsClass
	{
		/// <summary>
		/// Row is a string, so any row numbering is set by the caller and not counted here.
		/// </summary>
		public string Row
		{
			get
			{
				return row;
			}
			set
			{
				row = value;
			}
		}
		private string row;

		public string GoodName
		{
			get
			{
				return goodName;
			}
			set
			{
				goodName = value;
			}
		}
		private string goodName;

		public string GoodCode1
		{
			get
			{
				return goodCode1;
			}
			set
			{
				goodCode1 = value;
			}
		}
		private string goodCode1;

		public string GoodCode2
		{
			get
			{
				return goodCode2;
			}
			set
			{
				goodCode2 = value;
			}
		}
		private string goodCode2;

		public string GoodCode3
		{
			get
			{
				return goodCode3;
			}
			set
			{
				goodCode3 = value;
			}
		}
		private string goodCode3;

		/// <summary>
		/// Totals and counts are text; nothing here adds them up or checks them against each other.
		/// </summary>
		public string TotalBuy
		{
			get
			{
				return totalBuy;
			}
			set
			{
				totalBuy = value;
			}
		}
		private string totalBuy;

		public string BuyReturnCount
		{
			get
			{
				return buyReturnCount;
			}
			set
			{
				buyReturnCount = value;
			}
		}
		private string buyReturnCount;

		public string TotalSale
		{
			get
			{
				return totalSale;
			}
			set
			{
				totalSale = value;
			}
		}
		private string totalSale;

		public string SaleReturnCount
		{
			get
			{
				return saleReturnCount;
			}
			set
			{
				saleReturnCount = value;
			}
		}
		private string saleReturnCount;

		public string ExistCount
		{
			get
			{
				return existCount;
			}
			set
			{
				existCount = value;
			}
		}
		private string existCount;

		/// <summary>
		/// Stored as given; no average is computed from TotalBuy or any other field in this class.
		/// </summary>
		public string AVGBuy
		{
			get
			{
				return aVGBuy;
			}
			set
			{
				aVGBuy = value;
			}
		}

		private string aVGBuy;
	}
}
