/*
 * Adds two nested enums to the partial SaleUserControl class, each a fixed list of named constants
 * with no logic of its own.
 */
namespace ValvoTo.UserControls.Sale
{
    using ValvoTo.UserControls.Global;

    public partial class SaleUserControl : ForInheritUserControl
    {
        #region Enums
        /// <summary>
        /// Members take implicit values from zero in declaration order, so GoodID is 0 and
        /// ShowPrice is 26; inserting or reordering members shifts every later value.
        /// </summary>
        public enum GridColumnsName
        {
            GoodID,
            Row,
            GoodName,
            Count,
            UnitPrice,
            Unit,
            ManualDiscount,
            AutoDiscount,
            HaseTax,
            HaseToll,
            TotalPrice,
            GoodGroupID,
            TaxAndToll,
            MainCount,
            GoodCode,
            DetailDocID,
            ManualDiscountReal,
            StoreID,
            BaseUnitPrice,
            RowDescription,
            StoreExitDetailID,
            AVGBuyDependCount,
            UnitID,
            TempID,
            GoodSerial,
            GiftCount,
            ShowPrice,
        }

        /// <summary>
        /// Numbered the same way, GoodID is 0 and Select is 5; this GoodID is a separate constant
        /// from GridColumnsName.GoodID.
        /// </summary>
        public enum PersonnelPersontColName
        {
            GoodID,
            PersonnelID,
            PersonnelName,
            Percent,
            Amount,
            Select,
        }
        #endregion
    }
}
