/*
 * Builds the data carrier for the purchase invoice print and hands it to
 * BuyInvoicePrintClass.BuyPrint, which copies the properties into its own fields. The static
 * factory loads a stored purchase, copies its unreturned or partly returned lines into a new table
 * keyed by the BuyForm grid column names, and collects the value of returned items. That value is
 * subtracted from the header's total and payable, and the payment text and paid amount come from
 * the header's payment columns. The constructor only stores what it is given, so direct callers
 * must supply already adjusted figures.
 */
using System;
using System.Data;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Buy;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Buy
{
    /// <summary>
    /// Carries every value the purchase invoice print needs. CustomerName, CustomerAddress,
    /// CustomerPhone, Remainder and IsCS are never set here.
    /// </summary>
    public class BuyInvoicePrintFieldsClass
    {
        /// <summary>
        /// BuyPrint does not read these three fields; it looks up the supplier's name, address and
        /// phone itself from CSID.
        /// </summary>
        public String CustomerName = String.Empty, CustomerAddress = String.Empty, CustomerPhone = String.Empty;
        public DataTable DtDetails { get; set; }
        public String InvoiceNumber { get; set; }
        public String DocNumber { get; set; }
        public Int64 TotalPrice { get; set; }
        public Int64 Discount { get; set; }
        public Int64 TaxAndToll { get; set; }
        /// <summary>
        /// BuyPrint uses Payble minus PayAmount as this invoice's unpaid part when it computes the
        /// balance before the invoice, unless IsOrder is set.
        /// </summary>
        public Int64 Payble { get; set; }
        public Int64 PayAmount { get; set; }
        public String SpecialMessage { get; set; }
        /// <summary>
        /// Guid.Empty or the unknown supplier ID makes BuyPrint skip the supplier lookup and the
        /// balance lines.
        /// </summary>
        public Guid CSID { get; set; }
        public String Remainder { get; set; }
        public String Description { get; set; }
        public String GetMethodText { get; set; }
        public Boolean IsCS { get; set; }
        public DateTime InvoiceDateTime { get; set; }
        /// <summary>
        /// For an order, BuyPrint ignores Payble and PayAmount in the earlier balance and shows the
        /// negated current balance.
        /// </summary>
        public bool IsOrder { get; set; }
        /// <summary>
        /// The factory sets this to the summed count of printed lines; the print handler sums the
        /// table rows again for the printed total.
        /// </summary>
        public decimal GoodCount { get; set; }

        /// <summary>
        /// The parameter order differs from the property order: tax, then payable, then discount,
        /// then later the paid amount. Positional callers must keep it. Nothing is validated and
        /// nulls are stored as given.
        /// </summary>
        public BuyInvoicePrintFieldsClass(DataTable dtDetails, String invoiceNumber, String docNumber, Guid csID, Int64 totalPrice, Int64 taxAndToll, Int64 payble, Int64 discount, string specialMessage, String description, string getMethodText, Int64 payAmount, DateTime invoiceDateTime, bool isOrder, decimal goodCount)
        {
            DtDetails = dtDetails;
            InvoiceNumber = invoiceNumber;
            DocNumber = docNumber;
            TotalPrice = totalPrice;
            Discount = discount;
            TaxAndToll = taxAndToll;
            Payble = payble;
            PayAmount = payAmount;
            SpecialMessage = specialMessage;
            Description = description;
            GetMethodText = getMethodText;
            CSID = csID;
            InvoiceDateTime = invoiceDateTime;
            IsOrder = isOrder;
            GoodCount = goodCount;
        }

        /// <summary>
        /// Builds the print fields from a stored purchase, leaving out returned items. Returns null
        /// when the purchase or its lines are missing, or on any error, which is logged.
        /// </summary>
        public static BuyInvoicePrintFieldsClass GetBuyInvoicePrintFieldsClass(Guid buyHeaderID, string specialMessage)
        {
            try
            {
                // The header and its lines arrive together as one data set; a null result or a
                // missing lines table leads to the null return at the end.
                DataSet dS = BuyHeaderDocClass.GetDocWithDetails(buyHeaderID);
                // Table 0 is the header and table 1 holds the lines; at least two tables are
                // required.
                if (dS != null && dS.Tables.Count > 1)
                {
                    // GoodID is typed Guid because the print handler casts it back to Guid, and
                    // Count is typed decimal. GoodCode is filled but the handler takes the code
                    // from the loaded good instead.
                    DataTable dt = new DataTable();
                    dt.Columns.Add(BuyForm.GridColumnsName.GoodID.ToString(), typeof(Guid));
                    dt.Columns.Add(BuyForm.GridColumnsName.GoodName.ToString());
                    dt.Columns.Add("GoodCode");
                    dt.Columns.Add(BuyForm.GridColumnsName.Count.ToString(), typeof(decimal));
                    dt.Columns.Add(BuyForm.GridColumnsName.UnitPrice.ToString());
                    dt.Columns.Add(BuyForm.GridColumnsName.TotalPrice.ToString());

                    // Collects the value removed from the invoice: the full line total of each
                    // line that is not printed, plus the stored return amounts of partly returned
                    // lines.
                    Int64 totalReturnPrice = 0;

                    decimal gCount = 0;

                    // Partly returned rows are changed in place in the loaded data set, so the
                    // copy into the new table further down reads the reduced count and total.
                    for (int i = 0; i < dS.Tables[1].Rows.Count; i++)
                    {
                        DataRow dr = dt.NewRow();
                        bool isReturnedRow;
                        // A value that does not parse counts as not returned.
                        bool.TryParse(dS.Tables[1].Rows[i]["Returned"].ToString(), out isReturnedRow);
                        if (isReturnedRow)
                        {
                            // A DBNull DetailID makes this cast throw, which ends in the catch and
                            // a null result.
                            DataTable dtRI = BuyReturnDetailClass.GetDocDetail((Guid)dS.Tables[1].Rows[i]["DetailID"]);
                            if (dtRI != null && dtRI.Rows.Count > 0)
                            {
                                decimal realCount;
                                decimal.TryParse(dS.Tables[1].Rows[i]["Count"].ToString(), out realCount);
                                decimal returnCount = 0;
                                // All return records for the line are summed, e.g. returns of 2
                                // and 1 against 10 bought give 3, leaving 7.
                                foreach (DataRow returnRow in dtRI.Rows)
                                {
                                    decimal oneReturnCount;
                                    decimal.TryParse(returnRow[SaleReturnDetailClass.Fields.Count.ToString()].ToString(), out oneReturnCount);
                                    returnCount += oneReturnCount;
                                }
                                // On a partial return the line keeps the rest, e.g. 10 bought, 3
                                // returned at unit price 50,000 leaves 7 with total 350,000; the
                                // stored return amounts are added to the returned total.
                                if (realCount > returnCount)
                                {
                                    // The remaining count and total are written with the sale
                                    // detail field names onto this purchase detail row.
                                    dS.Tables[1].Rows[i][SaleDetailDocClass.Fields.Count.ToString()] = realCount - returnCount;
                                    Int64 unitPrice;
                                    Int64.TryParse(dS.Tables[1].Rows[i][SaleDetailDocClass.Fields.UnitPrice.ToString()].ToString(), out unitPrice);
                                    dS.Tables[1].Rows[i][SaleDetailDocClass.Fields.TotalPrice.ToString()] = ((decimal)unitPrice * (realCount - returnCount));
                                    foreach (DataRow returnRow in dtRI.Rows)
                                    {
                                        Int64 returnPrice;
                                        Int64.TryParse(returnRow[SaleReturnDetailClass.Fields.Amount.ToString()].ToString(), out returnPrice);
                                        totalReturnPrice += returnPrice;
                                    }
                                    // A partly returned line is printed; a fully returned one, or
                                    // one with no return record, only adds its total to the
                                    // returned amount.
                                    isReturnedRow = false;
                                }
                            }
                        }
                        // A row reaches here when it was never returned or was only partly
                        // returned.
                        if (!isReturnedRow)
                        {
                            decimal cc;
                            // The count read here is the already reduced one, so returned
                            // quantities never reach the summed GoodCount.
                            decimal.TryParse(dS.Tables[1].Rows[i][BuyDetailDocClass.Fields.Count.ToString()].ToString(), out cc);
                            gCount += cc;

                            // Adds only the columns the print handler reads, by the same grid
                            // column names.
                            dr[BuyForm.GridColumnsName.GoodID.ToString()] = (Guid)dS.Tables[1].Rows[i][Good.Fields.GoodID.ToString()];
                            dr[BuyForm.GridColumnsName.GoodName.ToString()] = dS.Tables[1].Rows[i][Good.Fields.GoodName.ToString()];
                            // Each printed line loads its good once here, and the print handler
                            // loads it again while filling the report.
                            Good g = Good.Load((Guid)dS.Tables[1].Rows[i][BuyDetailDocClass.Fields.GoodID.ToString()]);
                            dr["GoodCode"] = g.Properties[BaseObjects.GoodCodePropertyID].Value;
                            dr[BuyForm.GridColumnsName.Count.ToString()] = dS.Tables[1].Rows[i][BuyDetailDocClass.Fields.Count.ToString()];
                            dr[BuyForm.GridColumnsName.UnitPrice.ToString()] = dS.Tables[1].Rows[i][BuyDetailDocClass.Fields.UnitPrice.ToString()];
                            dr[BuyForm.GridColumnsName.TotalPrice.ToString()] = dS.Tables[1].Rows[i][BuyDetailDocClass.Fields.TotalPrice.ToString()];
                            dt.Rows.Add(dr);
                        }
                        else
                        {
                            // A fully returned line, or one marked returned with no return record,
                            // is left off the print and its whole stored total counts as returned.
                            Int64 totalP;
                            Int64.TryParse(dS.Tables[1].Rows[i][BuyDetailDocClass.Fields.TotalPrice.ToString()].ToString(), out totalP);
                            totalReturnPrice += totalP;
                        }
                    }
                    // The table is passed by reference, so the instance handed to the constructor
                    // may be a different object from the one filled above.
                    ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);

                    // An empty header table makes this index throw; the catch then returns null as
                    // well.
                    String invoiceNumber = dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.ManualDocNumber.ToString()].ToString();
                    String docNumber = dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.SequenceDocNumber.ToString()].ToString();
                    String description = dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.Description.ToString()].ToString();
                    // A null supplier makes this cast throw, so a stored purchase needs a supplier
                    // ID to print.
                    Guid supplierID = (Guid)dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.SupplierID.ToString()];
                    Int64 totalPrice = 0;
                    Int64.TryParse(dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.TotalPrice.ToString()].ToString(), out totalPrice);
                    // Returned amounts come off both the total and the payable; tax and discount
                    // are taken from the header unchanged.
                    totalPrice -= totalReturnPrice;
                    Int64 taxAndToll = 0;
                    Int64.TryParse(dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.TotalTax.ToString()].ToString(), out taxAndToll);
                    Int64 discount = 0;
                    Int64.TryParse(dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.TotalDiscount.ToString()].ToString(), out discount);
                    Int64 payble = 0;
                    Int64.TryParse(dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.Payble.ToString()].ToString(), out payble);
                    // E.g. a header payable of 1,200,000 with 200,000 returned gives 1,000,000,
                    // and the total price drops by the same 200,000.
                    payble -= totalReturnPrice;
                    DateTime autoDate = DateTime.Now;
                    // The parse writes its output even when it fails, so an unparsable date
                    // becomes DateTime.MinValue, not the current time.
                    DateTime.TryParse(dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.AutoDate.ToString()].ToString(), out autoDate);
                    Int64 payByCash = 0;
                    Int64 payByBranch = 0;
                    Int64 payByCheque = 0;
                    Int64 payByCredit = 0;
                    // Any payment column that does not parse counts as zero in both the payment
                    // text and the amount paid.
                    Int64.TryParse(dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.PayByCash.ToString()].ToString(), out payByCash);
                    Int64.TryParse(dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.PayByBranch.ToString()].ToString(), out payByBranch);
                    Int64.TryParse(dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.PayByCheque.ToString()].ToString(), out payByCheque);
                    Int64.TryParse(dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.PayByCredit.ToString()].ToString(), out payByCredit);
                    bool isOrder;
                    bool.TryParse(dS.Tables[0].Rows[0][BuyHeaderDocClass.Fields.IsOrder.ToString()].ToString(), out isOrder);
                    // The same text builder as the sale side is used, given this purchase's four
                    // payment amounts and order flag.
                    String getMethodText = SaleHeaderDocClass.SetGetMethodText(payByCash, payByBranch, payByCheque, payByCredit, 0, isOrder);
                    // A nonzero return adds its amount, unformatted and in the current currency,
                    // to the payment text.
                    if (totalReturnPrice > 0)
                    {
                        // In toman mode BuyPrint replaces every "ریال" in this text with "تومان",
                        // so the added return note matches the same currency.
                        if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                            getMethodText += " - مبلغ (" + totalReturnPrice.ToString() + ") تومان مرجوع شده";
                        else
                            getMethodText += " - مبلغ (" + totalReturnPrice.ToString() + ") ریال مرجوع شده";
                    }
                    // The amount paid is cash, branch and cheque; credit is left out, so the
                    // unpaid part feeds the balance before this invoice.
                    return new BuyInvoicePrintFieldsClass(dt, invoiceNumber, docNumber, supplierID, totalPrice, taxAndToll, payble, discount, specialMessage, description, getMethodText, (payByCash + payByBranch + payByCheque), autoDate, isOrder, gCount);
                }
                // BuyPrint returns at once on null, so a missing purchase prints nothing.
                return null;
            }
            catch (Exception ex)
            {
                // The logged failure also returns null, so the caller cannot tell an error from a
                // missing purchase.
                LogExceptions.LogThis("BuyInvoicePrintFieldsClass", "GetBuyInvoicePrintFieldsClass", ex, true);
                return null;
            }
        }
    }
}
