/*
 * Defines three parameterless sale callbacks; this SaleEventHandler is a separate type from the
 * one in UserControls.Sale.
 */
namespace ValvoTo.Forms.Sale
{
    public delegate void ReturnSaleDocEventHandler();
    public delegate void ReturnSaleDocWitoutInvoiceEventHandler();
    public delegate void SaleEventHandler();
}
