/*
 * Declares a RefreshData event contract and a delegate for row double-click handlers.
 */
namespace ExtendedGridEX
{
    internal interface IEditGroupControl
    {
        event System.EventHandler RefreshData;
    }

    public delegate void RowDoubleClickEventHandler(object sender, Janus.Windows.GridEX.RowActionEventArgs e);
}
