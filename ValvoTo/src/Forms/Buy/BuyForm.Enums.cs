/*
 * Declares, inside the partial buy form, a nested public enum of named integer constants numbered
 * 1 through 19.
 */
using ValvoTo.Forms.Global;
using BarcodeLib;
using System.Windows.Forms;

namespace ValvoTo.Forms.Buy
{
    public partial class BuyForm : ForInheritForm
    {
		public enum GridColumnsName
		{
			GoodID = 1,
			Row = 2,
			GoodName = 3,
			Count = 4,
			UnitPrice = 5,
			RowDiscount = 6,
			Tax = 7,
			TotalPrice = 8,
			GoodGroupID = 9,
			IsGift = 10,
			MainUnit = 11,
			HasTax = 12,
			HasToll = 13,
			GoodCode = 14,
			/// <summary>
			/// No member takes the value 15, so the numbering jumps from 14 here.
			/// </summary>
			UnitPriceBeforEdit = 16,
			BuyDetailID = 17,
			StoreEnterDetailID = 18,
			Discount = 19
		}
	}
}
