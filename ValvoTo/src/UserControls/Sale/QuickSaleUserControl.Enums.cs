/*
 * Declares two nested enums for the quick-sale control that give named integer positions to
 * columns, so other code can refer to a column by name rather than by a bare number.
 */
#region using_directive
using System.Windows.Forms;
#endregion using_directive

namespace ValvoTo.UserControls.Sale
{
    public partial class QuickSaleUserControl : ValvoTo.UserControls.Global.ForInheritUserControl
    {
        /// <summary>
        /// Values run without gaps from 0 to 26, one per member. Each number is written out, so a
        /// new member needs its own unused value.
        /// </summary>
        public enum GridColumnsName
        {
            GoodID = 0,
            Row = 1,
            GoodName = 2,
            Count = 3,
            UnitPrice = 4,
            Unit = 5,
            ManualDiscount = 6,
            AutoDiscount = 7,
            HaseTax = 8,
            HaseToll = 9,
            TotalPrice = 10,
            GoodGroupID = 11,
            TaxAndToll = 12,
            MainCount = 13,
            GoodCode = 14,
            DetailDocID = 15,
            ManualDiscountReal = 16,
            StoreID = 17,
            BaseUnitPrice = 18,
            RowDescription = 19,
            StoreExitDetailID = 20,
            AVGBuyDependCount = 21,
            UnitID = 22,
            TempID = 23,
            GoodSerial = 24,
            GiftCount = 25,
            ShowPrice = 26,
        }
        /// <summary>
        /// Numbering starts at 1 here, not 0, so these values do not line up with those in the enum
        /// above.
        /// </summary>
        public enum PersonnelPersontColName
        {
            GoodID = 1,
            PersonnelID = 2,
            PersonnelName = 3,
            Percent = 4,
            Amount = 5,
            Select = 6,
        }
    }
}
