namespace ValvoTo.UserControls.Sale
{
    /// <summary>
    /// Sale tab of the POS-scale mode: the quick sale screen, whose good box already takes the scale's
    /// carts (PosScaleGoodsSelected) and hands them on when the invoice is saved.
    /// </summary>
    public class PoseScaleSaleUserControl : QuickSaleUserControl
    {
    }
}
