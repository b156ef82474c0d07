/*
 * Declares the delegate signatures for goods-group tree editing, goods property value changes,
 * item changes, and one customer-group item check in a second namespace. The group callbacks pass
 * the affected Classes.Goods.Group, the after-check callback passes the WinForms TreeNode, and the
 * property callbacks pass the changed Property.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;


namespace ValvoTo.UserControls.Engin
{
    #region GoodGroup delegate
    public delegate void GoodGroupNewEventHandler(Classes.Goods.Group g);

    public delegate void GoodGroupEditEventHandler(Classes.Goods.Group g);

    public delegate void GoodGroupDeleteEventHandler(Classes.Goods.Group g);

    public delegate void GoodGroupAfterCheckEventHandler(TreeNode t);

    #endregion

    #region GXGoods delegate

    public delegate void PVCProprtyValueChangedEventHandler(Classes.Goods.Property property);
    public delegate void MCCProprtyValueChangedEventHandler(Classes.Goods.Property property);


    public delegate void ItemChangedEventHandler(object sender);



    #endregion
}

namespace ValvoTo.UserControls.Customers
{
    #region GXHoods delegate

    /// <summary>
    /// Matches the shape of the WinForms ItemCheckEventHandler, so handlers get the item index and
    /// its current and new check state.
    /// </summary>
    public delegate void LCHKCustomerGroupsItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    #endregion

}
