/*
 * Holds the values needed to print a returned sale or purchase invoice in one object: a details
 * table, document number, amounts, invoice date and customer text. Most values are set through the
 * constructor, and the rest are assigned afterwards.
 */
using System;
using System.Data;

namespace ValvoTo.Classes.Sale
{
    public class ReturnSaleOrBuyInvoicePrintFieldsClass
    {
        public DataTable DtDetails { get; set; }
        public string DocNumber { get; set; }
        public long TotalPrice { get; set; }
        public long Payble { get; set; }
        public long PayAmount { get; set; }
        public Guid CSID { get; set; }
        public string Remainder { get; set; }
        public string Description { get; set; }
        public bool IsCS { get; set; }

        public DateTime InvoiceDateTime { get; set; }

        /// <summary>
        /// The customer fields are plain public fields rather than properties, and they start as
        /// empty strings, so reading them never yields null.
        /// </summary>
        public string CustomerName = string.Empty;
        public string CustomerAddress = string.Empty;
        public string CustomerPhone = string.Empty;

        /// <summary>
        /// Sets eight of the values. Remainder stays null, IsCS stays false and the customer fields
        /// stay empty until the caller assigns them.
        /// </summary>
        public ReturnSaleOrBuyInvoicePrintFieldsClass(DataTable dtDetails, string docNumber, Guid csID, long totalPrice,
            long payble, string description, long payAmount, DateTime invoiceDateTime)
        {
            DtDetails = dtDetails;
            DocNumber = docNumber;
            TotalPrice = totalPrice;
            Payble = payble;
            PayAmount = payAmount;
            Description = description;
            CSID = csID;
            InvoiceDateTime = invoiceDateTime;
        }
    }
}
