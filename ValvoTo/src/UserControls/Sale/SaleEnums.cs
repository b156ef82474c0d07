namespace ValvoTo.UserControls.Sale
{
    // Document kinds the sale's ledger lines are written under; they keep the numbers of ValvoTo.DocTypes.
    public enum OperationTypes { InvoiceToCS = (int)DocTypes.SaleDocID, ChequeToCS = (int)DocTypes.GetChequeDocID }

    public enum DocTablesType { InvoiceToCS = (int)DocTypes.SaleDocID, GetAzOrder = (int)DocTypes.GetOrderDocID, PayMoney = (int)DocTypes.PayMoneyDocID, GetMoney = (int)DocTypes.GetMoneyDocID }
}
