/*
 * Declares the callbacks for the caller-ID button control and the sale control, covering clicks,
 * exit, good selection, grid changes with a total, sale and customer changes.
 */
using System.Data;
using ValvoTo.Classes.Goods;


namespace ValvoTo.UserControls.Sale
{
    #region  ------------------------UCCallerIDButton  Delegate --------------------------

    public delegate void OnClickEventHandler(CallerIDButtonUserControl sender);

    /// <summary>
    /// Takes only a sender, so it differs from the two-parameter ExitEventHandler in
    /// UserControls.Global.
    /// </summary>
    public delegate void ExitEventHandler(object sender);

    public delegate void SelectedGoodEventHandler(ValvoTo.Classes.Goods.Good good);


    #endregion

    #region  ------------------------UCSale  Delegate -------------------------------

    public delegate void GridChangedEventHandler(DataTable dt , string totalPrice);

    public  delegate void SaleEventHandler();

    public delegate void ChangeCustomerEventHandler(object sender,string customerName);

    #endregion
}
