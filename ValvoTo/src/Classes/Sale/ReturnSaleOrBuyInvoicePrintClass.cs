/*
 * Prints a return invoice for a sale or a purchase through a Crystal Reports document, in either
 * an A4 layout or the narrow 8C layout chosen by the user. ReturnSalesOrBuyPrint copies the passed
 * print fields into instance fields and, for a real customer, builds balance texts from the
 * customer's account. It then creates the chosen report, subscribes the matching InitReport
 * handler and calls Load. The handler merges detail rows per good into a DataSetImage, fills the
 * report's text objects from the instance fields, prints one copy and disposes the report. The
 * instance fields are the only link between the entry method and the handlers, and they are all
 * set before Load is called.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ValvoTo.Classes.CrystalReportClass;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Forms.Global;
using ValvoTo.Classes.OtherTables;
using static ValvoTo.Classes.CS.CSClass;
using CrystalDecisions.CrystalReports.Engine;
using System.Linq;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Sale;

namespace ValvoTo.Classes.Sale
{
    /// <summary>
    /// Holds the state of one print between ReturnSalesOrBuyPrint and the InitReport handler it
    /// attaches, so one instance serves one print at a time.
    /// </summary>
    public class ReturnSaleOrBuyInvoicePrintClass
    {
        /// <summary>
        /// Invoice detail rows, each with GoodID and GoodName, a quantity in StoreCount or Count,
        /// and prices in UnitPrice with RowTotalPrice or else in Amount. The 8C handler replaces
        /// this table by ref when it converts its decimal columns to double.
        /// </summary>
        private DataTable _dtDetails;
        private string _docNumber;
        /// <summary>
        /// Printed only by the 8C layout, in both the total field and the after-discount field.
        /// </summary>
        private long _totalPrice;
        /// <summary>
        /// Printed as a number by both layouts, in words on A4, and used in the balance sum.
        /// </summary>
        private long _payble;
        /// <summary>
        /// Used only in the balance sum with _payble and the customer account.
        /// </summary>
        private long _payAmount;
        private string _fName = string.Empty;
        private string _lName = string.Empty;
        private string _customerAddress = string.Empty;
        private string _customerPhone = string.Empty;
        /// <summary>
        /// Customer account balance as text, set only when _isCS is true, for example "1,500,000"
        /// followed by a short account name, or "0" when the balance is zero.
        /// </summary>
        private string _remainder = string.Empty;
        /// <summary>
        /// Balance text built from the payable, the paid amount and the account, without a minus
        /// sign; the 8C layout prints it only for a real customer.
        /// </summary>
        private string _beforremainder = String.Empty;
        private string _description = String.Empty;
        private Guid _csID = Guid.Empty;
        /// <summary>
        /// Recomputed on every call; the 8C layout prints the customer block only when this is
        /// true.
        /// </summary>
        private bool _isCS = false;
        /// <summary>
        /// Overwritten from the print fields on every call that passes the size dialog.
        /// </summary>
        private DateTime _invoiceDateTime = DateTime.Now;

        /// <summary>
        /// Selects the header text and, on the 8C layout, the labels for the other party's name and
        /// address.
        /// </summary>
        public enum ReturnDocType
        {
            Sale = 1,
            Buy = 2
        }

        private ReturnDocType _type;

        /// <summary>A detail row's total, from the column that the print reads it from: RowTotalPrice where the rows
        /// carry a UnitPrice, else Amount, else 0.</summary>
        private long RowTotal(DataRow row)
        {
            long rowTotal = 0;
            // The UnitPrice column decides which source is used, and RowTotalPrice is read
            // whenever that column is present. TryParse leaves 0 for DBNull or unparsable text, so
            // a bad cell adds nothing. For example, with no UnitPrice column and Amount "25000",
            // the row total is 25000.
            if (_dtDetails.Columns[SaleUserControl.GridColumnsName.UnitPrice.ToString()] != null)
                long.TryParse(row["RowTotalPrice"].ToString(), out rowTotal);
            else if (_dtDetails.Columns[SaleReturnDetailClass.Fields.Amount.ToString()] != null)
                long.TryParse(row[SaleReturnDetailClass.Fields.Amount.ToString()].ToString(), out rowTotal);
            return rowTotal;
        }
        /// <summary>
        /// Entry point: asks for the paper size, loads the print fields and customer balances, then
        /// builds the chosen report and lets its InitReport handler fill and print it.
        /// </summary>
        public void ReturnSalesOrBuyPrint(ReturnSaleOrBuyInvoicePrintFieldsClass returnSaleOrBuyInvoicePrintFields, ReturnDocType type)
        {
            try
            {
                // A null argument returns before any dialog is shown and prints nothing.
                if (returnSaleOrBuyInvoicePrintFields == null)
                    return;

                bool isA4 = false;
                _type = type;
                // Cancelling the size dialog returns before the print fields are copied, so no
                // report is created.
                AskPrintSizeForm a4Form = new AskPrintSizeForm(false);
                if (a4Form.ShowDialog() == DialogResult.OK)
                    isA4 = a4Form.A4;
                else
                    return;

                _dtDetails = returnSaleOrBuyInvoicePrintFields.DtDetails;
                _docNumber = returnSaleOrBuyInvoicePrintFields.DocNumber;
                _totalPrice = returnSaleOrBuyInvoicePrintFields.TotalPrice;
                _payble = returnSaleOrBuyInvoicePrintFields.Payble;
                _payAmount = returnSaleOrBuyInvoicePrintFields.PayAmount;
                _description = returnSaleOrBuyInvoicePrintFields.Description;
                _csID = returnSaleOrBuyInvoicePrintFields.CSID;
                _invoiceDateTime = returnSaleOrBuyInvoicePrintFields.InvoiceDateTime;
                _isCS = false;
                // Empty, regular and kiosk customer IDs skip the customer lookup, leaving _isCS
                // false and the balance texts untouched.
                if (_csID != Guid.Empty && _csID != BaseObjects.RegularCustomerID && _csID != BaseObjects.KioskCustomerID)
                {
                    _isCS = true;
                    // Fills the four customer fields by ref; a legal customer's name is split
                    // across _fName and _lName, as the A4 handler's use of these fields shows.
                    GetCSNameAndAddressAndPhone(_csID, ref _fName, ref _lName, ref _customerAddress, ref _customerPhone);

                    string accountName = string.Empty;
                    long account = 0;
                    // Reads the customer's account balance and account name by ref; the sign of
                    // account feeds the balance sum below.
                    MoeinClass.GetReminderAccount(DBTables.CS, _csID, ref account, ref accountName, false);
                    // The "#,#" format gives an empty string for zero, so "0" is used instead;
                    // 1500000 gives "1,500,000" and -1500000 gives "-1,500,000".
                    string sQty = string.Format("{0:#,#}", account);
                    if (sQty == string.Empty)
                        sQty = "0";
                    if (account != 0)
                    {
                        // An account name longer than three characters is cut to its first two, so
                        // "abcd" becomes "ab", while a three-character name stays whole.
                        if (accountName.Length > 3)
                        {
                            accountName = accountName.Substring(0, 2);
                        }
                        _remainder = sQty + " " + accountName;
                        // The minus sign is stripped, so the printed text carries no sign of its
                        // own and only the name text follows the number.
                        _remainder = _remainder.Replace("-", "");
                    }
                    else
                    {
                        _remainder = "0";
                    }
                    long tempSum = 0;
                    // The sum is payable minus paid minus account. With payable 100,000, paid
                    // 30,000 and account -50,000 it is 120,000 and takes the positive-case suffix;
                    // with account 200,000 it is -130,000, takes the negative-case suffix, and
                    // prints as "130,000" once the minus is removed.
                    tempSum = _payble - _payAmount + -1 * account;
                    if (tempSum < 0)
                    {
                        _beforremainder = string.Format("{0:#,#}", tempSum) + " بد";
                    }
                    if (tempSum > 0)
                    {
                        _beforremainder = string.Format("{0:#,#}", tempSum) + " بس";
                    }
                    _beforremainder = _beforremainder.Replace("-", "");
                    // When tempSum is zero neither branch assigns, and an empty text is printed as
                    // "0".
                    if (_beforremainder == string.Empty)
                        _beforremainder = "0";
                }




                // Each report class is paired with its own InitReport handler, which does all the
                // filling and printing.
                if (isA4)
                {
                    CrystalReports.SaleAndBuyReturnInvoiceA4 saleReturnInvoiceA4 = new CrystalReports.SaleAndBuyReturnInvoiceA4();
                    // The handler is attached before Load, so it is in place when the report
                    // raises InitReport.
                    saleReturnInvoiceA4.InitReport += saleAndBuyReturnInvoiceA4_InitReport;
                    saleReturnInvoiceA4.Load();
                }
                else
                {
                    CrystalReports.SaleAndBuyReturnInvoice8C saleReturnInvoiceCr = new CrystalReports.SaleAndBuyReturnInvoice8C();
                    saleReturnInvoiceCr.InitReport += saleAndBuyReturnInvoice8C_InitReport;
                    saleReturnInvoiceCr.Load();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog, the lookups or the report setup is logged here, and
                // nothing propagates to the caller.
                LogExceptions.LogThis("ReturnSalesPrint", "SalesPrint", ex, true);
            }
        }

        /// <summary>
        /// Fills and prints the A4 return invoice: one line per good with summed quantity and
        /// total, optional group path and property values in the name, a five-character code, then
        /// the header, salesroom, customer and payable texts.
        /// </summary>
        private void saleAndBuyReturnInvoiceA4_InitReport(object sender, EventArgs e)
        {
            try
            {
                // A direct cast, so a sender of another type throws and is logged by the catch
                // below.
                CrystalReports.SaleAndBuyReturnInvoiceA4 saleReturnInvoiceA4 = (CrystalReports.SaleAndBuyReturnInvoiceA4)sender;
                if (saleReturnInvoiceA4 != null)
                {
                    DataSetImage dataSet = new DataSetImage();
                    // The logo is stored as JPEG bytes in LogoTable, the form the report's image
                    // field reads.
                    if (SalesroomInfoClass.Logo != null)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {

                            SalesroomInfoClass.Logo.Save(ms, ImageFormat.Jpeg);

                            DataRow dr1 = dataSet.Tables["LogoTable"].NewRow();
                            dr1["Logo"] = ms.ToArray();
                            dataSet.Tables["LogoTable"].Rows.Add(dr1);
                        }
                    }

                    // Rows are merged per good: the first row of a good adds one output line that
                    // sums every row with that GoodID, and later rows of the same good are skipped
                    // by the Select check. The Row value is the index of that first row plus one,
                    // so rows A, A, B give lines numbered 1 and 3.
                    for (int i = 0; i < _dtDetails.Rows.Count; i++)
                    {
                        DataRow dr = _dtDetails.Rows[i];
                        Guid goodID = (Guid)dr[SaleUserControl.GridColumnsName.GoodID.ToString()];
                        if (dataSet.Tables["SaleInvoiceFields"].Select("GoodID = '" + goodID + "'").Length == 0)
                        {
                            DataRow dr1 = dataSet.Tables["SaleInvoiceFields"].NewRow();
                            var temp = _dtDetails.Select("GoodID = '" + goodID + "'");
                            decimal sumCount = 0;
                            long sumTotal = 0;
                            for (int k = 0; k < temp.Length; k++)
                            {
                                decimal y;
                                // StoreCount is used when the table has it, else Count; an
                                // unparsable value adds 0.
                                if (_dtDetails.Columns["StoreCount"] != null)
                                    decimal.TryParse(temp[k]["StoreCount"].ToString(), out y);
                                else
                                    decimal.TryParse(temp[k]["Count"].ToString(), out y);
                                sumCount += y;
                                sumTotal += RowTotal(temp[k]);
                            }
                            // Only a ".000" fraction is removed, so 2.000 prints as "2" while
                            // 2.500 stays "2.500".
                            dr1["Count"] = sumCount.ToString().Replace(".000", string.Empty);
                            dr1["Row"] = i + 1;
                            // The name, unit price and line number come from the first row of the
                            // good, while Count and TotalPrice cover all its rows.
                            string goodName = _dtDetails.Rows[i][SaleUserControl.GridColumnsName.GoodName.ToString()].ToString();
                            dr1["GoodID"] = goodID;
                            Good good = Good.Load(goodID);
                            // With a group level above zero, the good's group path to that level
                            // is put before the name.
                            if (SaleSettingsClass.A4GroupLevel > 0)
                            {
                                goodName = Group.GetTreeWithLevel(good, SaleSettingsClass.A4GroupLevel) + goodName;
                            }

                            // Each configured property the good has is appended as " - value"; a
                            // property that refers to a group uses the GoodName of its referenced
                            // object, and empty values are skipped.
                            if (SaleSettingsClass.A4Props != null && SaleSettingsClass.A4Props.Count > 0)
                            {
                                foreach (Property property in SaleSettingsClass.A4Props)
                                {
                                    if (good.Properties[property.PropertyID] != null)
                                    {
                                        if (good.Properties[property.PropertyID].PropertyType !=
                                            PropertyTypeEnum.RefrenceToGroup)
                                        {
                                            if (good.Properties[property.PropertyID].Value != null &&
                                                good.Properties[property.PropertyID].Value.ToString() != string.Empty)
                                            {
                                                goodName = goodName + " - " + good.Properties[property.PropertyID].Value;
                                            }
                                        }
                                        else
                                        {
                                            if (good.Properties[property.PropertyID].ObjectValue != null)
                                            {
                                                goodName = goodName + " - " +
                                                           good.Properties[property.PropertyID].ObjectValue.GoodName;
                                            }
                                        }
                                    }
                                }
                            }

                            dr1["GoodName"] = goodName;
                            string goodCode = string.Empty;
                            if (good.Properties[BaseObjects.GoodCodePropertyID].Value != null)
                                goodCode = good.Properties[BaseObjects.GoodCodePropertyID].Value.ToString();
                            // Only the last five characters of a longer code are printed, so
                            // "1234567" prints as "34567".
                            if (goodCode.Length > 5)
                            {
                                dr1["GoodCode"] = goodCode.Substring(goodCode.Length - 5, 5);
                            }
                            else
                            {
                                dr1["GoodCode"] = goodCode;
                            }
                            long price = 0;
                            long total = 0;
                            // With a UnitPrice column the unit price is read from the first row.
                            // Otherwise, a good with a single row gets Amount divided by its
                            // count, truncated by the cast, so 90,000 over 3 gives 30,000; a good
                            // with several rows prints the first row's Amount as its unit price.
                            if (_dtDetails.Columns[SaleUserControl.GridColumnsName.UnitPrice.ToString()] != null)
                            {
                                long.TryParse(_dtDetails.Rows[i][SaleUserControl.GridColumnsName.UnitPrice.ToString()].ToString(), out price);
                                long.TryParse(_dtDetails.Rows[i]["RowTotalPrice"].ToString(), out total);
                            }
                            else if (_dtDetails.Columns[SaleReturnDetailClass.Fields.Amount.ToString()] != null)
                            {
                                long.TryParse(_dtDetails.Rows[i][SaleReturnDetailClass.Fields.Amount.ToString()].ToString(), out total);
                                if (temp.Length == 1)
                                {
                                    price = (long)((decimal)total / sumCount);
                                }
                                else
                                {
                                    price = total;
                                }
                            }
                            // "#,#" formats zero as an empty string, so a zero price prints blank.
                            dr1["UnitPrice"] = string.Format("{0:#,#}", price);
                            // The printed total is the sum of the totals of all rows for the same
                            // good. For example, two rows of 40,000 and 60,000 print as 100,000.
                            dr1["TotalPrice"] = string.Format("{0:#,#}", sumTotal);
                            dataSet.Tables["SaleInvoiceFields"].Rows.Add(dr1);
                        }

                    }
                    // Without a logo, a one-byte placeholder row keeps LogoTable from being empty.
                    if (dataSet.Tables["LogoTable"] != null && dataSet.Tables["LogoTable"].Rows.Count == 0)
                    {
                        DataRow dr1 = dataSet.Tables["LogoTable"].NewRow();
                        dr1["Logo"] = new byte[1];
                        dataSet.Tables["LogoTable"].Rows.Add(dr1);
                    }
                    // The data source is set first; the text objects below are then filled by name
                    // from the report definition.
                    saleReturnInvoiceA4.SetDataSource(dataSet);
                    // The header text depends on whether the return is for a sale or a purchase.
                    if (_type == ReturnDocType.Sale)
                    {
                        (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtHeaderName"] as TextObject).Text = "صورتحساب برگشت از فروش کالا";
                    }
                    else
                    {
                        (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtHeaderName"] as TextObject).Text = "صورتحساب برگشت از خرید کالا";
                    }
                    (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtSalesroomName"] as TextObject).Text = SalesroomInfoClass.Name;
                    (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtSalesroomAddress"] as TextObject).Text = SalesroomInfoClass.Address;
                    // The two phones are joined with " - ", and a separator left by an empty phone
                    // is trimmed: "" and "123" give "123", and two empty phones give an empty
                    // string.
                    string tel = SalesroomInfoClass.Phone + " - " + SalesroomInfoClass.Phone2;
                    if (tel.StartsWith(" - "))
                        tel = tel.Substring(3, tel.Length - 3);
                    if (tel.EndsWith(" - "))
                        tel = tel.Substring(0, tel.Length - 3);
                    (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtDocNumber"] as TextObject).Text = _docNumber;
                    string date = string.Empty;
                    // Converts the invoice date into a Persian date string through the ref
                    // parameter.
                    ConvertDate.ConvertDominiDateToPersianDate(ref date, _invoiceDateTime);

                    // Double spaces in the converted date become " - ", and the result is cut to
                    // at most 18 characters.
                    date = date.Replace("  ", " - ");
                    if (date.Length > 18)
                        date = date.Substring(0, 18);

                    (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtDate"] as TextObject).Text = date;

                    // An empty format result for a zero payable is printed as "0".
                    string sPayble = string.Format("{0:#,#}", _payble);
                    if (sPayble == string.Empty) sPayble = "0";
                    (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtPayble"] as TextObject).Text = sPayble;
                    (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtSalesroomPhone"] as TextObject).Text = tel;

                    // A legal customer prints _fName in its own legal-name field and _lName as the
                    // customer name; any other customer prints both names joined by a space.
                    if (CS.CSClass.IsLegalCustomer(_csID))
                    {
                        (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtLegalCustomerName"] as TextObject).Text = _fName;
                        (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtCustomerName"] as TextObject).Text = _lName;
                    }
                    else
                    {
                        (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtCustomerName"] as TextObject).Text = _fName + " " + _lName;
                    }

                    (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtCustomerPhone"] as TextObject).Text = _customerPhone;

                    (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtDescription"] as TextObject).Text = _description;

                    // The payable is also written out in words, followed by the currency word
                    // chosen by the price type setting.
                    if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                    {
                        (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtPaybleText"] as TextObject).Text = TextNumberClass.GetStringOfNumber(_payble) + " تومان ";
                    }
                    else
                    {
                        (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtPaybleText"] as TextObject).Text = TextNumberClass.GetStringOfNumber(_payble) + " ریال ";
                    }

                    (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtRemainder"] as TextObject).Text = _remainder;
                    (saleReturnInvoiceA4.ReportDefinition.ReportObjects["txtCustomerAddress"] as TextObject).Text = _customerAddress;


                    // The A4 layout uses only the global printer setting and otherwise keeps the
                    // report's printer.
                    if (!String.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                    {
                        saleReturnInvoiceA4.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                    }
                    // Every text object whose name starts with lblPriceType gets the currency word
                    // for the current price type.
                    foreach (ReportObject item in saleReturnInvoiceA4.ReportDefinition.ReportObjects)
                    {
                        if (item is TextObject && item.Name.StartsWith("lblPriceType"))
                        {
                            if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                            {
                                (item as TextObject).Text = "تومان";
                            }
                            else
                            {
                                (item as TextObject).Text = "ریال";
                            }
                        }
                    }
                    // Margins are set to zero, then one collated copy is printed over pages 0 to
                    // 10000, and the report is disposed here inside its own handler.
                    saleReturnInvoiceA4.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                    saleReturnInvoiceA4.PrintToPrinter(1, true, 0, 10000);
                    saleReturnInvoiceA4.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Errors while filling or printing the A4 report are logged and not rethrown.
                LogExceptions.LogThis("saleReturnInvoiceA4_InitReport", "ReturnSaleInvoicePrintClass", ex, true);
            }
        }

        /// <summary>
        /// Fills and prints the 8C return invoice: it sizes or removes the logo, can hide the
        /// salesroom name, merges rows per good as the A4 handler does, then fills totals, labels
        /// and, for a real customer, the customer block.
        /// </summary>
        private void saleAndBuyReturnInvoice8C_InitReport(object sender, EventArgs e)
        {
            try
            {
                // A sender of another type yields null and the handler does nothing.
                ReportClass rptDoc = sender as CrystalReports.SaleAndBuyReturnInvoice8C;
                if (rptDoc != null)
                {
                    DataSetImage dataSet = new DataSetImage();
                    if (SalesroomInfoClass.Logo != null)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            SalesroomInfoClass.Logo.Save(ms, ImageFormat.Jpeg);

                            DataRow dr1 = dataSet.Tables["LogoTable"].NewRow();
                            dr1["Logo"] = ms.ToArray();
                            dataSet.Tables["LogoTable"].Rows.Add(dr1);

                            // Logo width is six report units per pixel when that stays within
                            // 3900, with a floor of 500, and height is five units per pixel within
                            // 1355, also with a floor of 500. A 400 by 150 pixel logo gives 2400
                            // by 750.
                            if (SalesroomInfoClass.Logo.Size.Width * 6 <= 3900)
                            {
                                rptDoc.ReportDefinition.ReportObjects["Logo2"].Width = SalesroomInfoClass.Logo.Size.Width * 6;
                            }
                            if (rptDoc.ReportDefinition.ReportObjects["Logo2"].Width < 500)
                            {
                                rptDoc.ReportDefinition.ReportObjects["Logo2"].Width = 500;
                            }
                            if (SalesroomInfoClass.Logo.Size.Height * 5 <= 1355)
                            {
                                rptDoc.ReportDefinition.ReportObjects["Logo2"].Height = SalesroomInfoClass.Logo.Size.Height * 5;
                            }
                            if (rptDoc.ReportDefinition.ReportObjects["Logo2"].Height < 500)
                            {
                                rptDoc.ReportDefinition.ReportObjects["Logo2"].Height = 500;
                            }

                            // The logo is centred in a 4000-unit band; with width 2400 the free
                            // width is 1600 and Left becomes 800.
                            int notUsingWidth =
                                4000 - rptDoc.ReportDefinition.ReportObjects["Logo2"].Width;
                            rptDoc.ReportDefinition.ReportObjects["Logo2"].Left = Math.Abs(notUsingWidth) / 2;
                        }
                    }
                    else
                    {
                        // Without a logo, objects in the first section other than Logo2, Box1 and
                        // Text26 move up by 1300 when their Top is above 1300, and the section
                        // height is set to 3300.
                        rptDoc.ReportDefinition.ReportObjects["Logo2"].Height = 0;
                        rptDoc.ReportDefinition.ReportObjects["Logo2"].Dispose();

                        for (int i = 0; i < rptDoc.ReportDefinition.Sections[0].ReportObjects.Count; i++)
                        {
                            if (rptDoc.ReportDefinition.Sections[0].ReportObjects[i].Name != "Logo2" &&
                                rptDoc.ReportDefinition.Sections[0].ReportObjects[i].Name != "Box1" &&
                                rptDoc.ReportDefinition.Sections[0].ReportObjects[i].Name != "Text26" &&
                                rptDoc.ReportDefinition.Sections[0].ReportObjects[i].Top - 1300 > 0)
                                rptDoc.ReportDefinition.Sections[0].ReportObjects[i].Top -= 1300;
                        }
                        rptDoc.ReportDefinition.Sections[0].Height = 3300;
                    }
                    // When the salesroom name setting is off, that object collapses and the other
                    // objects in the first section below 510 move up by 510, and the section
                    // shrinks by the same amount.
                    if (!SaleSettingsClass.P8SalesroomName)
                    {
                        rptDoc.ReportDefinition.ReportObjects["txtSalesroomName"].Height = 0;
                        for (int j = 0; j < rptDoc.ReportDefinition.Sections[0].ReportObjects.Count; j++)
                        {
                            if (rptDoc.ReportDefinition.Sections[0].ReportObjects[j].Name != "Logo2" &&
                                rptDoc.ReportDefinition.Sections[0].ReportObjects[j].Name != "Box1" &&
                                rptDoc.ReportDefinition.Sections[0].ReportObjects[j].Name != "txtSalesroomName" &&
                                rptDoc.ReportDefinition.Sections[0].ReportObjects[j].Name != "Text26" &&
                                rptDoc.ReportDefinition.Sections[0].ReportObjects[j].Top - 510 > 0)
                                rptDoc.ReportDefinition.Sections[0].ReportObjects[j].Top -= 510;
                        }
                        rptDoc.ReportDefinition.Sections[0].Height -= 510;
                    }
                    // Converts the detail table's decimal columns to double in place through ref,
                    // before the rows are read below.
                    ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref _dtDetails);
                    for (int i = 0; i < _dtDetails.Rows.Count; i++)
                    {
                        Guid goodId = (Guid)_dtDetails.Rows[i][SaleUserControl.GridColumnsName.GoodID.ToString()];
                        if (dataSet.Tables["SaleInvoiceFields"].Select("GoodID = '" + goodId + "'").Length == 0)
                        {
                            DataRow dr1 = dataSet.Tables["SaleInvoiceFields"].NewRow();
                            var temp = _dtDetails.Select("GoodID = '" + goodId + "'");
                            decimal sumCount = 0;
                            long sumTotal = 0;
                            for (int k = 0; k < temp.Length; k++)
                            {
                                decimal y;
                                if (_dtDetails.Columns["StoreCount"] != null)
                                    decimal.TryParse(temp[k]["StoreCount"].ToString(), out y);
                                else
                                    decimal.TryParse(temp[k]["Count"].ToString(), out y);
                                sumCount += y;
                                sumTotal += RowTotal(temp[k]);
                            }
                            dr1["Count"] = sumCount.ToString().Replace(".000", string.Empty);
                            dr1["Row"] = i + 1;
                            // The printed name starts with the line number, for example "3 - "
                            // followed by the good's name.
                            dr1["GoodName"] = (i + 1).ToString() + " - " + _dtDetails.Rows[i][SaleUserControl.GridColumnsName.GoodName.ToString()];
                            dr1["GoodID"] = goodId;
                            string goodCode = string.Empty;
                            Good good = Good.Load(goodId);
                            // Unlike the A4 handler, a good that fails to load leaves the code
                            // empty here.
                            if (good != null && good.Properties[BaseObjects.GoodCodePropertyID].Value != null)
                            {
                                goodCode = good.Properties[BaseObjects.GoodCodePropertyID].Value.ToString();
                            }
                            if (goodCode.Length > 5)
                            {
                                dr1["GoodCode"] = goodCode.Substring(goodCode.Length - 5, 5);
                            }
                            else
                            {
                                dr1["GoodCode"] = goodCode;
                            }
                            long price = 0;
                            long total = 0;
                            if (_dtDetails.Columns[SaleUserControl.GridColumnsName.UnitPrice.ToString()] != null)
                            {
                                long.TryParse(_dtDetails.Rows[i][SaleUserControl.GridColumnsName.UnitPrice.ToString()].ToString(), out price);
                                long.TryParse(_dtDetails.Rows[i]["RowTotalPrice"].ToString(), out total);
                            }
                            else if (_dtDetails.Columns[SaleReturnDetailClass.Fields.Amount.ToString()] != null)
                            {
                                long.TryParse(_dtDetails.Rows[i][SaleReturnDetailClass.Fields.Amount.ToString()].ToString(), out total);
                                if (temp.Length == 1)
                                {
                                    price = (long)((decimal)total / sumCount);
                                }
                                else
                                {
                                    price = total;
                                }
                            }
                            dr1["UnitPrice"] = string.Format("{0:#,#}", price);
                            dr1["TotalPrice"] = string.Format("{0:#,#}", sumTotal);
                            dataSet.Tables["SaleInvoiceFields"].Rows.Add(dr1);
                        }
                    }

                    if (dataSet.Tables["LogoTable"] != null && dataSet.Tables["LogoTable"].Rows.Count == 0)
                    {
                        DataRow dr1 = dataSet.Tables["LogoTable"].NewRow();
                        dr1["Logo"] = new byte[1];
                        dataSet.Tables["LogoTable"].Rows.Add(dr1);
                    }
                    rptDoc.SetDataSource(dataSet);

                    // Besides the header, the name and address labels change with the return type.
                    if (_type == ReturnDocType.Sale)
                    {
                        (rptDoc.ReportDefinition.ReportObjects["txtHeaderName"] as TextObject).Text = "صورتحساب برگشت از فروش کالا";
                        (rptDoc.ReportDefinition.ReportObjects["txtCSAddressLabel"] as TextObject).Text = "آدرس خریدار:";
                        (rptDoc.ReportDefinition.ReportObjects["CustomerName"] as TextObject).Text = "خریدار:";
                    }
                    else
                    {
                        (rptDoc.ReportDefinition.ReportObjects["txtHeaderName"] as TextObject).Text = "صورتحساب برگشت از خرید کالا";
                        (rptDoc.ReportDefinition.ReportObjects["txtCSAddressLabel"] as TextObject).Text = "آدرس فروشنده:";
                        (rptDoc.ReportDefinition.ReportObjects["CustomerName"] as TextObject).Text = "فروشنده:";
                    }
                    (rptDoc.ReportDefinition.ReportObjects["txtSalesroomName"] as TextObject).Text = SalesroomInfoClass.Name;
                    (rptDoc.ReportDefinition.ReportObjects["txtSalesroomAddress"] as TextObject).Text = SalesroomInfoClass.Address;
                    string tel = SalesroomInfoClass.Phone + " - " + SalesroomInfoClass.Phone2;
                    if (tel.StartsWith(" - "))
                        tel = tel.Substring(3, tel.Length - 3);
                    if (tel.EndsWith(" - "))
                        tel = tel.Substring(0, tel.Length - 3);
                    (rptDoc.ReportDefinition.ReportObjects["txtDocNumber"] as TextObject).Text = _docNumber;
                    string date = string.Empty;
                    ConvertDate.ConvertDominiDateToPersianDate(ref date, _invoiceDateTime);

                    date = date.Replace("  ", " - ");
                    if (date.Length > 18)
                        date = date.Substring(0, 18);

                    (rptDoc.ReportDefinition.ReportObjects["txtDate"] as TextObject).Text = date;

                    // The same _totalPrice is printed both as the total and as the total after
                    // discount; zero prints as "0".
                    string sTotalPrice = string.Format("{0:#,#}", _totalPrice);
                    if (sTotalPrice == string.Empty) sTotalPrice = "0";
                    (rptDoc.ReportDefinition.ReportObjects["txtTotalPrice"] as TextObject).Text = sTotalPrice;
                    
                    string sTotalPriceAfterDiscount = string.Format("{0:#,#}", _totalPrice);
                    if (sTotalPriceAfterDiscount == string.Empty) sTotalPriceAfterDiscount = "0";
                    (rptDoc.ReportDefinition.ReportObjects["txtTotalPriceAfterDiscount"] as TextObject).Text = sTotalPriceAfterDiscount;
                    
                    string sPayble = string.Format("{0:#,#}", _payble);
                    if (sPayble == string.Empty) sPayble = "0";
                    (rptDoc.ReportDefinition.ReportObjects["txtPayble"] as TextObject).Text = sPayble;
                    (rptDoc.ReportDefinition.ReportObjects["txtSalesroomPhone"] as TextObject).Text = tel;

                    // The customer name, balances and address print only for a real customer. Two
                    // title words are removed from the name, and the address is padded with
                    // leading spaces.
                    if (_isCS)
                    {
                        string customerName = GetCSNameWithSex(_csID);
                        customerName = customerName.Replace("جناب", "");
                        customerName = customerName.Replace("سرکار", "");
                        (rptDoc.ReportDefinition.ReportObjects["txtCustomerName"] as TextObject).Text = customerName;
                        (rptDoc.ReportDefinition.ReportObjects["txtRemainder"] as TextObject).Text = _remainder;
                        (rptDoc.ReportDefinition.ReportObjects["txtBeforAccount"] as TextObject).Text = _beforremainder;
                        (rptDoc.ReportDefinition.ReportObjects["txtCustomerAddress"] as TextObject).Text = "                         " + _customerAddress;
                    }

                    // The sale printer setting takes precedence over the global one; with neither
                    // set, the report keeps its own printer.
                    if (!String.IsNullOrEmpty(SaleSettingsClass.Printer))
                    {
                        rptDoc.PrintOptions.PrinterName = SaleSettingsClass.Printer;
                    }
                    else if (!String.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                    {
                        rptDoc.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                    }
                    foreach (ReportObject item in rptDoc.ReportDefinition.ReportObjects)
                    {
                        if (item is TextObject && item.Name.StartsWith("lblPriceType"))
                        {
                            if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                            {
                                (item as TextObject).Text = "تومان";
                            }
                            else
                            {
                                (item as TextObject).Text = "ریال";
                            }
                        }
                    }
                    // Same print call as the A4 layout: zero margins, one collated copy, then the
                    // report is disposed.
                    rptDoc.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                    rptDoc.PrintToPrinter(1, true, 0, 10000);
                    rptDoc.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Errors while filling or printing the 8C report are logged and not rethrown.
                LogExceptions.LogThis("returnSaleInvoiceCr_InitReport", "ReturnSaleInvoicePrintClass", ex, true);
            }
        }
    }
}
