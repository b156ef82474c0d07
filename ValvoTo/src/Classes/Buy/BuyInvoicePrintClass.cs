/*
 * Prints a buy invoice on an A4 Crystal Report straight to the printer. BuyPrint copies the
 * caller's print fields into private fields and, when a real supplier is set, looks up the
 * supplier's name, address, phone and account balance. It then creates the report, subscribes
 * csBuyInvoiceCr_InitReport and loads it. The handler reads the same private fields to build the
 * report's dataset and text objects, then prints. The fields therefore have to be filled before
 * Load is called. Both methods log exceptions instead of rethrowing them.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Buy;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Moein;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.CrystalReports;
using ValvoTo.Classes.CrystalReportClass;
using ValvoTo.Classes.OtherTables;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace ValvoTo.Classes.Buy
{
    public class BuyInvoicePrintClass
    {
        /// <summary>
        /// Detail rows of the invoice, read by column names taken from BuyForm.GridColumnsName
        /// (GoodName, GoodID, Count, UnitPrice, TotalPrice); the handler makes one report row per
        /// row here.
        /// </summary>
        private DataTable _dtDetails;
        private string _invoiceNumber, _docNumber;
        private Int64 _totalPrice, _discount, _taxAndToll, _payble;
        private string _specialMessage;
        private Int64 _payAmount;
        /// <summary>
        /// These default to empty strings, so a print without a looked-up supplier puts empty
        /// customer text on the report.
        /// </summary>
        private string _fName = String.Empty, _lName = String.Empty, _customerAddress = String.Empty, _customerPhone = String.Empty,
            _remainder = String.Empty, _beforremainder = String.Empty, _description = String.Empty, _getMethodText = String.Empty;
        private Guid _csID = Guid.Empty;
        private DateTime _invoiceDateTime = DateTime.Now;
        private bool _isCS = false;
        /// <summary>
        /// Decides in the handler whether the two name parts go to separate legal-name and
        /// customer-name text objects or are joined into one.
        /// </summary>
        private bool _isLegalPerson = false;
        private decimal _goodCount = 0;

        public void BuyPrint(BuyInvoicePrintFieldsClass BuyInvoicePrintFields)
        {
            try
            {
                // A null argument returns quietly, and nothing is printed.
                if (BuyInvoicePrintFields == null)
                    return;
                _dtDetails = BuyInvoicePrintFields.DtDetails;
                _invoiceNumber = BuyInvoicePrintFields.InvoiceNumber;
                _docNumber = BuyInvoicePrintFields.DocNumber;
                _totalPrice = BuyInvoicePrintFields.TotalPrice;
                _discount = BuyInvoicePrintFields.Discount;
                _taxAndToll = BuyInvoicePrintFields.TaxAndToll;
                _payble = BuyInvoicePrintFields.Payble;
                _payAmount = BuyInvoicePrintFields.PayAmount;
                _specialMessage = BuyInvoicePrintFields.SpecialMessage;
                _description = BuyInvoicePrintFields.Description;
                _getMethodText = BuyInvoicePrintFields.GetMethodText;
                _csID = BuyInvoicePrintFields.CSID;
                _invoiceDateTime = BuyInvoicePrintFields.InvoiceDateTime;
                _goodCount = BuyInvoicePrintFields.GoodCount;

                _isCS = false;
                // Lookups happen only for a supplier that is neither the empty Guid nor the shared
                // unknown-supplier id.
                if (_csID != Guid.Empty && _csID != BaseObjects.UnKnownSupplierID)
                {
                    _isCS = true;
                    ValvoTo.Classes.CS.CSClass.GetCSNameAndAddressAndPhone(_csID, ref _fName, ref _lName, ref _customerAddress, ref _customerPhone);
                    _isLegalPerson = CSClass.IsLegalCustomer(_csID);

                    String codeVahed = String.Empty;
                    Int64 mande = 0;
                    // Fills mande with the supplier's account balance and codeVahed with its
                    // accompanying text, both by reference.
                    MoeinClass.GetReminderAccount(DBTables.CS, _csID, ref mande, ref codeVahed, false);
                    // The "#,#" format renders zero as an empty string, hence the fallback;
                    // 1234567 becomes "1,234,567".
                    String mandeP = String.Format("{0:#,#}", mande);
                    if (mandeP == String.Empty)
                        mandeP = "0";
                    if (mande != 0)
                    {
                        // Text longer than three characters is cut to its first two, e.g. "abcd"
                        // becomes "ab"; text of exactly three characters is kept whole.
                        if (codeVahed.Length > 3)
                            codeVahed = codeVahed.Substring(0, 2);
                        _remainder = mandeP + " " + codeVahed;
                        // Removing "-" drops the sign, so the remainder shows only the magnitude
                        // followed by the codeVahed text.
                        _remainder = _remainder.Replace("-", "");
                    }
                    else
                        _remainder = "0";
                    Int64 beforemande = 0;
                    // For an order the previous balance is just the negated current balance.
                    // Otherwise the unpaid part of this invoice is added to it, e.g. payable
                    // 1,000, paid 400, mande -2,000 gives 600 + 2,000 = 2,600.
                    if (BuyInvoicePrintFields.IsOrder)
                        beforemande = -1 * mande;
                    else
                        beforemande = _payble - _payAmount + (-1 * mande);
                    // The sign chooses the suffix, and the minus is stripped afterwards, so only
                    // the suffix shows direction; a zero result leaves the text unset and then
                    // "0".
                    if (beforemande < 0)
                        _beforremainder = String.Format("{0:#,#}", beforemande) + " بد";
                    if (beforemande > 0)
                        _beforremainder = String.Format("{0:#,#}", beforemande) + " بس";
                    _beforremainder = _beforremainder.Replace("-", "");
                    if (_beforremainder == String.Empty)
                        _beforremainder = "0";
                }

                // The handler is attached before Load so it is in place when the report raises
                // InitReport; all data filling and printing happen there.
                CSBuyInvoiceCRA4 cr = new CSBuyInvoiceCRA4();
                cr.InitReport += new EventHandler(csBuyInvoiceCr_InitReport);
                cr.Load();
            }
            catch (Exception ex)
            {
                // Failures are logged with the exception and not rethrown, so the caller gets no
                // signal that printing failed.
                LogExceptions.LogThis(this.GetType().Name, "BuysPrint", ex, true);
            }
        }

        /// <summary>
        /// Runs only when the sender is the CSBuyInvoiceCRA4 instance. It builds a DataSetImage
        /// holding a LogoTable and a SaleInvoiceFields table from the private fields, sets every
        /// text object, then prints and disposes the report.
        /// </summary>
        private void csBuyInvoiceCr_InitReport(object sender, EventArgs e)
        {
            try
            {
                CSBuyInvoiceCRA4 rptDocument = sender as CSBuyInvoiceCRA4;
                if (rptDocument != null)
                {
                    DataSetImage dataSetImage = new DataSetImage();
                    // The salesroom logo is stored as JPEG bytes in a single LogoTable row.
                    if (SalesroomInfoClass.Logo != null)
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            SalesroomInfoClass.Logo.Save(stream, ImageFormat.Jpeg);
                            DataRow logoRow = dataSetImage.Tables["LogoTable"].NewRow();
                            logoRow["Logo"] = stream.ToArray();
                            dataSetImage.Tables["LogoTable"].Rows.Add(logoRow);
                        }
                    }

                    decimal gCount = 0;
                    // Row numbers start at 1; gCount sums the parsed counts for the total-count
                    // text object.
                    for (int i = 0; i < _dtDetails.Rows.Count; i++)
                    {
                        DataRow invoiceDatarow = dataSetImage.Tables["SaleInvoiceFields"].NewRow();
                        invoiceDatarow["Row"] = i + 1;

                        string gName = _dtDetails.Rows[i][BuyForm.GridColumnsName.GoodName.ToString()].ToString();
                        // The GoodID cell is cast directly to Guid, and each row loads its Good to
                        // read group and property data.
                        Good good = Good.Load((Guid)_dtDetails.Rows[i][BuyForm.GridColumnsName.GoodID.ToString()]);
                        // A positive level prefixes the name with the text returned by
                        // Group.GetTreeWithLevel for that level.
                        if (SaleSettingsClass.A4GroupLevel > 0)
                        {
                            gName = Group.GetTreeWithLevel(good, SaleSettingsClass.A4GroupLevel) + gName;
                        }
                        // Each configured property the good has is appended after " - ". Plain
                        // properties need a non-empty value; reference-to-group properties append
                        // the referenced object's GoodName. For example, "Valve" with values "2in"
                        // and "Brass" becomes "Valve - 2in - Brass".
                        if (SaleSettingsClass.A4Props != null && SaleSettingsClass.A4Props.Count > 0)
                        {
                            foreach (Property p in SaleSettingsClass.A4Props)
                            {
                                if (good.Properties[p.PropertyID] != null)
                                {
                                    if (good.Properties[p.PropertyID].PropertyType != PropertyTypeEnum.RefrenceToGroup)
                                    {
                                        if (good.Properties[p.PropertyID].Value != null && good.Properties[p.PropertyID].Value.ToString() != String.Empty)
                                            gName = gName + " - " + good.Properties[p.PropertyID].Value?.ToString();
                                    }
                                    else
                                    {
                                        if (good.Properties[p.PropertyID].ObjectValue != null)
                                            gName = gName + " - " + good.Properties[p.PropertyID].ObjectValue.GoodName;
                                    }
                                }
                            }
                        }
                        invoiceDatarow["GoodName"] = gName;

                        String gCode = String.Empty;
                        // Only the last five characters of the code are printed, e.g. "ABC123456"
                        // becomes "23456"; shorter codes print whole.
                        if (good.Properties[BaseObjects.GoodCodePropertyID].Value != null)
                            gCode = good.Properties[BaseObjects.GoodCodePropertyID].Value.ToString();
                        if (gCode.Length > 5)
                            invoiceDatarow["GoodCode"] = gCode.Substring(gCode.Length - 5, 5);
                        else
                            invoiceDatarow["GoodCode"] = gCode;

                        // An unparseable count adds 0 to the total, while the raw cell value still
                        // goes into the Count column.
                        decimal lineCount;
                        decimal.TryParse(_dtDetails.Rows[i][BuyForm.GridColumnsName.Count.ToString()].ToString(), out lineCount);
                        gCount += lineCount;

                        invoiceDatarow["Count"] = _dtDetails.Rows[i][BuyForm.GridColumnsName.Count.ToString()];
                        // Prices are parsed as Int64 and formatted with thousands separators; zero
                        // or unparseable values therefore show as empty text, since "#,#" renders
                        // 0 blank.
                        Int64 unitPrice = 0;
                        Int64.TryParse(_dtDetails.Rows[i][BuyForm.GridColumnsName.UnitPrice.ToString()].ToString(), out unitPrice);
                        invoiceDatarow["UnitPrice"] = String.Format("{0:#,#}", unitPrice);
                        Int64 totalPrice = 0;
                        Int64.TryParse(_dtDetails.Rows[i][BuyForm.GridColumnsName.TotalPrice.ToString()].ToString(), out totalPrice);
                        invoiceDatarow["TotalPrice"] = String.Format("{0:#,#}", totalPrice);
                        dataSetImage.Tables["SaleInvoiceFields"].Rows.Add(invoiceDatarow);
                    }
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtGoodTotalCount"]).Text = gCount.ToString();

                    // Gives LogoTable a single row even with no logo, using a one-byte
                    // placeholder, before the dataset is bound.
                    if (dataSetImage.Tables["LogoTable"] != null && dataSetImage.Tables["LogoTable"].Rows.Count == 0)
                    {
                        DataRow logoRow = dataSetImage.Tables["LogoTable"].NewRow();
                        logoRow["Logo"] = new Byte[1];
                        dataSetImage.Tables["LogoTable"].Rows.Add(logoRow);
                    }
                    // The dataset is bound once all rows are added; the text objects are set
                    // afterwards.
                    rptDocument.SetDataSource(dataSetImage);
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtSalesroomName"]).Text = SalesroomInfoClass.Name;
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtSalesroomAddress"]).Text = SalesroomInfoClass.Address;
                    // Joins the two phones and strips a dangling separator, e.g. empty Phone and
                    // "123" gives " - 123", which becomes "123"; two empty phones end as "".
                    String salesroomPhone = SalesroomInfoClass.Phone + " - " + SalesroomInfoClass.Phone2;
                    if (salesroomPhone.StartsWith(" - "))
                        salesroomPhone = salesroomPhone.Substring(3);
                    if (salesroomPhone.EndsWith(" - "))
                        salesroomPhone = salesroomPhone.Substring(0, salesroomPhone.Length - 3);
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtInvoiceNumber"]).Text = _invoiceNumber;
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtDocNumber"]).Text = _docNumber;
                    String persianDate = String.Empty;
                    // The converted date has its double spaces replaced by " - " and is then cut
                    // to at most 18 characters.
                    ConvertDate.ConvertDominiDateToPersianDate(ref persianDate, _invoiceDateTime);
                    persianDate = persianDate.Replace("  ", " - ");
                    if (persianDate.Length > 18)
                        persianDate = persianDate.Substring(0, 18);
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtDate"]).Text = persianDate;
                    // Zero would format as empty text, so it is replaced by "0"; the same fallback
                    // is used for the amounts below.
                    String totalPriceTxt = String.Format("{0:#,#}", _totalPrice);
                    if (totalPriceTxt == String.Empty)
                        totalPriceTxt = "0";
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtTotalPrice"]).Text = totalPriceTxt;
                    // The net amount is the total minus the discount, e.g. 10,000 - 1,500 = 8,500.
                    String taotalPAD = String.Format("{0:#,#}", (_totalPrice - _discount));
                    if (taotalPAD == String.Empty)
                        taotalPAD = "0";
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtTotalPriceAfterDiscount"]).Text = taotalPAD;
                    // Tax text is set only when nonzero. The following checks write "0" into
                    // whichever of tax or discount is zero when the other is not; when both are
                    // zero, neither text object is touched.
                    if (_taxAndToll != 0)
                    {
                        String taxToll = String.Format("{0:#,#}", (_taxAndToll));
                        if (taxToll == String.Empty)
                            taxToll = "0";
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtTaxAndToll"]).Text = taxToll;
                    }
                    // Payable is always printed, with "0" when it is zero.
                    String payable = String.Format("{0:#,#}", (_payble));
                    if (payable == String.Empty)
                        payable = "0";
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtPayble"]).Text = payable;
                    if (_discount != 0)
                    {
                        String discount = String.Format("{0:#,#}", (_discount));
                        if (discount == String.Empty)
                            discount = "0";
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtDiscount"]).Text = discount;
                    }
                    if (_taxAndToll != 0 && _discount == 0)
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtDiscount"]).Text = "0";
                    if (_taxAndToll == 0 && _discount != 0)
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtTaxAndToll"]).Text = "0";
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtSpecialMessage"]).Text = _specialMessage;
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtSalesroomPhone"]).Text = salesroomPhone;
                    // For a legal person the two name parts fill separate fields; otherwise they
                    // are joined with a space into the customer name.
                    if (_isLegalPerson)
                    {
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtLegalCustomerName"]).Text = _fName;
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtCustomerName"]).Text = _lName;
                    }
                    else
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtCustomerName"]).Text = _fName + " " + _lName;
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtCustomerPhone"]).Text = _customerPhone;
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtDescription"]).Text = _description;

                    // The payable amount is spelled out by TextNumberClass and followed by the
                    // toman or rial word, according to PriceType.
                    if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtPaybleText"]).Text = TextNumberClass.GetStringOfNumber(_payble) + " تومان ";
                    else
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtPaybleText"]).Text = TextNumberClass.GetStringOfNumber(_payble) + " ریال ";

                    // In toman mode every rial word in the payment-method text is replaced by the
                    // toman word.
                    if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtPayMethod"]).Text = _getMethodText.Replace("ریال", "تومان");
                    else
                        ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtPayMethod"]).Text = _getMethodText;

                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtRemainder"]).Text = _remainder;
                    ((TextObject)rptDocument.ReportDefinition.ReportObjects["txtCustomerAddress"]).Text = _customerAddress;

                    // The report's default printer is kept unless a printer is configured.
                    if (!string.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                        rptDocument.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                    // Every text object whose name starts with lblPriceType gets the currency
                    // word, so currency labels added to the report need only follow that naming.
                    foreach (ReportObject reportObject in rptDocument.ReportDefinition.ReportObjects)
                    {
                        if (reportObject is TextObject && reportObject.Name.StartsWith("lblPriceType"))
                        {
                            if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                                ((TextObject)reportObject).Text = "تومان";
                            else
                                ((TextObject)reportObject).Text = "ریال";
                        }
                    }
                    // Prints with zero margins, one collated copy, pages 0 to 10000, then disposes
                    // the report document.
                    rptDocument.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));
                    rptDocument.PrintToPrinter(1, true, 0, 10000);
                    rptDocument.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Logged under the name "BuyPrint", not the handler's own name.
                LogExceptions.LogThis(this.GetType().Name, "BuyPrint", ex, true);
            }
        }
    }
}
