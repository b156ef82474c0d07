/*
 * Assembles what a printed sale invoice needs from one stored sale document.
 * GetSaleInvoicePrintFieldsClass reads the header and detail tables, nets out returned goods, and
 * passes the results to the constructor, which only copies them into properties. Detail rows
 * become a DataTable whose columns are named after SaleUserControl.GridColumnsName, so printed
 * rows carry the same column names as that grid. Returns are looked up per line through
 * SaleReturnDetailClass.GetDocDetail, and their value is subtracted from the header's total and
 * payable amounts and noted in the payment-method text. A document without a detail table, or any
 * thrown exception, gives null instead of an object.
 */
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Personnel;
using ValvoTo.UserControls.Sale;
using System;
using System.Data;

namespace ValvoTo.Classes.Sale
{
    public class SaleInvoicePrintFieldsClass
    {
        public DataTable DtDetails { get; set; }
        public string InvoiceNumber { get; set; }
        public string DocNumber { get; set; }
        /// <summary>
        /// The constructor never sets the three customer fields, so they stay empty unless a caller
        /// assigns them afterwards.
        /// </summary>
        public string CustomerName = string.Empty;
        public string CustomerAddress = string.Empty;
        public string CustomerPhone = string.Empty;
        public long TotalPrice { get; set; }
        /// <summary>
        /// Payable amount left after cash, POS, cheque and gift payments; credit is not subtracted,
        /// so any part sold on credit shows up here.
        /// </summary>
        public long RemindOfInvoice { get; set; }
        public long Increase { get; set; }
        public long Decrease { get; set; }
        public long Discount { get; set; }
        public long TaxAndToll { get; set; }
        public long Payble { get; set; }
        /// <summary>
        /// Sum of the header's cash, POS, cheque and gift amounts, without credit.
        /// </summary>
        public long PayAmount { get; set; }
        public string SpecialMessage { get; set; }
        public Guid CSID { get; set; }
        public string Remainder { get; set; }
        public string Description { get; set; }
        public string GetMethodText { get; set; }
        public bool IsCS { get; set; }
        public DateTime InvoiceDateTime { get; set; }
         public bool IsOrder { get; set; }
        /// <summary>
        /// Sum of the counts of the printed rows after returns; gift counts are not included.
        /// </summary>
        public decimal GoodCount { get; set; }
        public Guid PersonnelID { get; set; }
        /// <summary>
        /// Copies each argument into its property and leaves IsCS, Remainder and the customer
        /// fields untouched. The parameter order differs from the property order, so callers must
        /// follow the parameter list, where remindOfInvoice comes last.
        /// </summary>
        public SaleInvoicePrintFieldsClass(DataTable dtDetails, string invoiceNumber, string docNumber, Guid csID, long totalPrice,
            long increase, long decrease, long taxAndToll, long payble, long discount, string specialMessage, string description, string getMethodText,
            long payAmount, DateTime invoiceDateTime, bool isOrder, decimal goodCount, Guid personnelID, long remindOfInvoice)
        {
            DtDetails = dtDetails;
            InvoiceNumber = invoiceNumber;
            DocNumber = docNumber;
            TotalPrice = totalPrice;
            RemindOfInvoice = remindOfInvoice;
            Increase = increase;
            Decrease = decrease;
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
            PersonnelID = personnelID;
        }
        /// <summary>
        /// Builds the print data for the sale header with the given ID; specialMessage passes
        /// through unchanged. Returns null when the loaded set has fewer than two tables or when
        /// any step throws, and the exception is logged first.
        /// </summary>
        public static SaleInvoicePrintFieldsClass GetSaleInvoicePrintFieldsClass(Guid saleHeaderID, string specialMessage)
        {
            try
            {
                // Table 0 holds the header, and only its first row is read. Table 1 holds one row
                // per sold line.
                DataSet ds = SaleHeaderDocClass.GetDocWithDetails(saleHeaderID);
                if (ds != null && ds.Tables.Count > 1)
                {
                    // Count and GiftCount are decimal columns and GoodID is a Guid column; the
                    // other columns are added without a type and so default to string.
                    DataTable dt = new DataTable();
                    dt.Columns.Add(SaleUserControl.GridColumnsName.GoodID.ToString(), typeof(Guid));
                    dt.Columns.Add(SaleUserControl.GridColumnsName.GoodName.ToString());
                    dt.Columns.Add(SaleUserControl.GridColumnsName.GoodCode.ToString());
                    dt.Columns.Add(SaleUserControl.GridColumnsName.Count.ToString(), typeof(decimal));
                    dt.Columns.Add(SaleUserControl.GridColumnsName.UnitPrice.ToString());
                    dt.Columns.Add(SaleUserControl.GridColumnsName.TotalPrice.ToString());
                    dt.Columns.Add(SaleUserControl.GridColumnsName.ManualDiscount.ToString());
                    dt.Columns.Add(SaleUserControl.GridColumnsName.ManualDiscountReal.ToString());
                    dt.Columns.Add(SaleUserControl.GridColumnsName.TaxAndToll.ToString());
                    dt.Columns.Add(SaleUserControl.GridColumnsName.RowDescription.ToString());
                    dt.Columns.Add(SaleUserControl.GridColumnsName.GiftCount.ToString(), typeof(decimal));
                    // returnTotalPrice collects the value of everything returned and is later
                    // subtracted from the header total and the payable amount. goodCount collects
                    // the counts that are printed.
                    long returnTotalPrice = 0;
                    decimal goodCount = 0;
                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                    {
                        DataRow row = dt.NewRow();
                        bool returnedRow = false;
                        // A missing or unparsable Returned value leaves the line treated as not
                        // returned.
                        bool.TryParse(ds.Tables[1].Rows[i]["Returned"].ToString(), out returnedRow);
                        if (returnedRow)
                        {
                            // Every return record for the line is read, and their counts and
                            // amounts are summed.
                            DataTable dtReturned = SaleReturnDetailClass.GetDocDetail((Guid)ds.Tables[1].Rows[i]["DetailID"]);
                            if (dtReturned != null && dtReturned.Rows.Count > 0)
                            {
                                decimal count = 0;
                                decimal.TryParse(ds.Tables[1].Rows[i]["Count"].ToString(), out count);
                                decimal returnedCount = 0;
                                foreach (DataRow returnCountRow in dtReturned.Rows)
                                {
                                    decimal oneReturnedCount = 0;
                                    decimal.TryParse(returnCountRow[SaleReturnDetailClass.Fields.Count.ToString()].ToString(), out oneReturnedCount);
                                    returnedCount += oneReturnedCount;
                                }
                                // Partial return: the detail row in the loaded DataSet is
                                // overwritten with the remaining count and a recomputed total, so
                                // the printing block below reads the reduced values. For example,
                                // a count of 5 with returns of 2 and 1 leaves 2, and a unit price
                                // of 1000 gives a total of 2000.
                                if (count > returnedCount)
                                {
                                    ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.Count.ToString()] = count - returnedCount;
                                    long unitPrice = 0;
                                    long.TryParse(ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.UnitPrice.ToString()].ToString(), out unitPrice);
                                    ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.TotalPrice.ToString()] = unitPrice * (count - returnedCount);
                                    long amount = 0;
                                    foreach (DataRow returnAmountRow in dtReturned.Rows)
                                    {
                                        long oneAmount = 0;
                                        long.TryParse(returnAmountRow[SaleReturnDetailClass.Fields.Amount.ToString()].ToString(), out oneAmount);
                                        amount += oneAmount;
                                    }
                                    // For a partial return, the amounts stored on the return records
                                    // are added rather than the price difference computed above.
                                    returnTotalPrice += amount;
                                    // Clearing the flag sends the line to the printing block. When
                                    // everything was returned (count not above the returned sum),
                                    // or when no return record was found, the flag stays set and
                                    // the line is left out of the grid.
                                    returnedRow = false;
                                }
                            }
                        }
                        if (!returnedRow)
                        {
                            decimal count = 0;
                            decimal.TryParse(ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.Count.ToString()].ToString(), out count);
                            // A trailing ".000" is stripped, so a count that prints as 2.000 shows
                            // as 2, while 2.500 is left as it is.
                            row[SaleUserControl.GridColumnsName.Count.ToString()] = count.ToString().Replace(".000", string.Empty);
                            goodCount += count;

                            decimal giftCount = 0;
                            decimal.TryParse(ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.GiftCount.ToString()].ToString(), out giftCount);
                            row[SaleUserControl.GridColumnsName.GiftCount.ToString()] = giftCount.ToString().Replace(".000", string.Empty);
                            row[SaleUserControl.GridColumnsName.GoodID.ToString()] = (Guid)ds.Tables[1].Rows[i][Good.Fields.GoodID.ToString()];
                            row[SaleUserControl.GridColumnsName.GoodName.ToString()] = ds.Tables[1].Rows[i][Good.Fields.GoodName.ToString()];
                            // The good is loaded once per printed line to read its code property.
                            Good good = Good.Load((Guid)ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.GoodID.ToString()]);
                            row[SaleUserControl.GridColumnsName.GoodCode.ToString()] = good.Properties[BaseObjects.GoodCodePropertyID].Value;
                            long unitPrice = 0;
                            long.TryParse(ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.UnitPrice.ToString()].ToString(), out unitPrice);
                            row[SaleUserControl.GridColumnsName.UnitPrice.ToString()] = unitPrice;
                            row[SaleUserControl.GridColumnsName.TotalPrice.ToString()] = ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.TotalPrice.ToString()];

                            long manualDiscount = 0;
                            long.TryParse(ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.ManualDiscount.ToString()].ToString(), out manualDiscount);
                            // ManualDiscountReal receives the stored discount amount, while
                            // ManualDiscount receives it as a percentage of the line's gross
                            // price.
                            row[SaleUserControl.GridColumnsName.ManualDiscountReal.ToString()] = manualDiscount;
                            decimal manualDiscountPercent = 0;
                            // The guard leaves 0 whenever any factor is not positive, which also
                            // keeps the divisor non-zero. For example, a discount of 500 on 2
                            // units at 1000 gives 500 / 2000 * 100 = 25.
                            if (manualDiscount > 0 && unitPrice > 0 && count > 0)
                            {
                                manualDiscountPercent = (decimal)manualDiscount / (unitPrice * count) * 100;
                            }
                            row[SaleUserControl.GridColumnsName.ManualDiscount.ToString()] = manualDiscountPercent.ToString().Replace(".000", string.Empty);

                            long rowTaxAndToll = 0;
                            long.TryParse(ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.TaxAndToll.ToString()].ToString(), out rowTaxAndToll);
                            row[SaleUserControl.GridColumnsName.TaxAndToll.ToString()] = rowTaxAndToll;
                            row[SaleUserControl.GridColumnsName.RowDescription.ToString()] = ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.RowDescription.ToString()].ToString();
                            dt.Rows.Add(row);
                        }
                        else
                        {
                            // Fully returned line: its whole stored total is counted as returned,
                            // and no grid row is added.
                            long eachRowAmount = 0;
                            long.TryParse(ds.Tables[1].Rows[i][SaleDetailDocClass.Fields.TotalPrice.ToString()].ToString(), out eachRowAmount);
                            returnTotalPrice += eachRowAmount;
                        }
                    }
                    // dt is passed by reference, so the constructor receives whatever table the
                    // utility leaves in dt.
                    ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);

                    string invoiceNumber = ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.InvoiceNumber.ToString()].ToString();
                    string docNumber = ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()].ToString();
                    string description = ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.Description.ToString()].ToString();
                    // This cast throws if the header value is not a Guid, such as DBNull; the
                    // catch then returns null.
                    Guid csID = (Guid)ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.CustomerID.ToString()];
                    long totalPrice = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.TotalPrice.ToString()].ToString(), out totalPrice);
                    // Both the total and the payable amount are reduced by the returned value. For
                    // example, a payable of 12000 with 2700 returned becomes 9300.
                    totalPrice = totalPrice - returnTotalPrice;
                    long increase = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.Increase.ToString()].ToString(), out increase);
                    long decrease = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.Decrease.ToString()].ToString(), out decrease);
                    long taxAndToll = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.TotalTax.ToString()].ToString(), out taxAndToll);
                    long discount = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.TotalDiscount.ToString()].ToString(), out discount);
                    long payble = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.Payble.ToString()].ToString(), out payble);
                    payble = payble - returnTotalPrice;
                    DateTime invoiceDateTime = DateTime.Now;
                    DateTime.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.Date.ToString()].ToString(), out invoiceDateTime);
                    // Each payment part defaults to 0 when its header value is missing or is not a
                    // whole number.
                    long cash = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.GetByCash.ToString()].ToString(), out cash);

                    long pos = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.GetByBranch.ToString()].ToString(), out pos);

                    long cheque = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.GetByCheque.ToString()].ToString(), out cheque);
                    long debt = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.GetByCredit.ToString()].ToString(), out debt);

                    long gift = 0;
                    long.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.GetByDiscount.ToString()].ToString(), out gift);
                    bool isOrder = false;
                    bool.TryParse(ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.IsOrder.ToString()].ToString(), out isOrder);
                    // Credit only feeds this text; it is left out of the paid sum and out of the
                    // remaining amount below.
                    string getMethodText = SaleHeaderDocClass.SetGetMethodText(cash, pos, cheque, debt, gift, isOrder);
                    // When something was returned, a note with the returned amount is appended,
                    // and the currency unit is chosen by SaleSettingsClass.PriceType.
                    if (returnTotalPrice > 0)
                    {
                        if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                        {
                            getMethodText += " - مبلغ (" + returnTotalPrice.ToString() + ") تومان مرجوع شده";
                        }
                        else
                        {
                            getMethodText += " - مبلغ (" + returnTotalPrice.ToString() + ") ریال مرجوع شده";
                        }
                    }
                    // Example: a payable of 9300 with cash 3000, POS 2000, cheque 0 and gift 500
                    // leaves 3800 owed.
                    long remindOfInvoice = payble - (cash + pos + cheque + gift);
                    // Personnel is looked up through the header row's own HeaderID column, not the
                    // saleHeaderID argument.
                    Guid personnelID = PersonnelClass.GetPersonnelOfHeaderlDoc((Guid)ds.Tables[0].Rows[0][SaleHeaderDocClass.Fields.HeaderID.ToString()]);
                    return new SaleInvoicePrintFieldsClass(dt, invoiceNumber, docNumber, csID, totalPrice, increase, decrease, taxAndToll, payble, discount,
                        specialMessage, description, getMethodText, cash + pos + cheque + gift, invoiceDateTime,isOrder, goodCount, personnelID, remindOfInvoice);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under the name SaleInvoicePrintClass, and the caller only
                // sees null.
                LogExceptions.LogThis("SaleInvoicePrintClass", "GetSaleInvoicePrintFieldsClass", ex, true);
                return null;
            }
        }
    }
}
