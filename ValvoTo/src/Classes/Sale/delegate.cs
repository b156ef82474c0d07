/*
 * Defines a sale-settings callback that names the changed field, and a parameterless removal
 * callback.
 */
namespace ValvoTo.Classes.Sale
{
    public delegate void SaleSettingsChangedEventHandler(SaleSettingsClass.SaleSettingsFields saleSettingsFields);
    public delegate void SaleDocRemovedEventHandler();
}
