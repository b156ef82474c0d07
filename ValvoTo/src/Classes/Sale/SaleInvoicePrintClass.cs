/*
 * Prints a sale invoice in two steps: SalesPrint picks the A4 or 8 cm layout and keeps the fields,
 * then loading the report raises InitReport, whose handler builds the data set, fills the text
 * objects and prints. The three receipt methods build a small table through NewReceipt and hand it
 * to PrintReceipt, which prints it on the receipt layout. Every print goes to the sale printer if
 * one is set, otherwise to the globally selected printer. Errors are logged, not thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ValvoTo.Classes.CrystalReportClass;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Sale;

namespace ValvoTo.Classes.Sale
{
    /// <summary>
    /// Prints a sale invoice on the sale-invoice layouts (A4, or the 8 cm receipt), and the short
    /// receipts that tell a scale which of its tickets an invoice took.
    /// </summary>
    public class SaleInvoicePrintClass
    {
        /// <summary>
        /// The InitReport handler only gets the report as sender, so the invoice data reaches it
        /// through these fields.
        /// </summary>
        private SaleInvoicePrintFieldsClass _fields;
        private bool _isReprint;

        /// <summary>
        /// The layout is A4 when the sale settings ask for it, or what the user picks when askPrintSize
        /// is set (cancelling prints nothing). A reprint is headed as a copy. PrintCount copies go out.
        /// </summary>
        public void SalesPrint(SaleInvoicePrintFieldsClass fields, bool isReprint, bool askPrintSize)
        {
            try
            {
                // Without detail rows nothing is printed.
                if (fields == null || fields.DtDetails == null)
                    return;
                bool isA4 = SaleSettingsClass.PrintA4;
                if (askPrintSize)
                {
                    AskPrintSizeForm sizeForm = new AskPrintSizeForm(isA4);
                    // Any result other than OK prints nothing.
                    if (sizeForm.ShowDialog() != DialogResult.OK)
                        return;
                    isA4 = sizeForm.A4;
                }
                _fields = fields;
                _isReprint = isReprint;
                ReportClass report = isA4 ? (ReportClass)new CrystalReports.SaleAndBuyReturnInvoiceA4() : new CrystalReports.SaleAndBuyReturnInvoice8C();
                // The handler is attached before Load so that it runs when the report initialises;
                // printing happens inside it.
                report.InitReport += SaleInvoice_InitReport;
                report.Load();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleInvoicePrintClass", "SalesPrint", ex, true);
            }
        }

        private void SaleInvoice_InitReport(object sender, EventArgs e)
        {
            try
            {
                ReportClass rpt = (ReportClass)sender;
                DataSetImage dataSet = new DataSetImage();
                DataRow logo = dataSet.Tables["LogoTable"].NewRow();
                // A one-byte placeholder keeps the Logo column filled when the salesroom has no
                // logo.
                logo["Logo"] = new byte[1];
                if (SalesroomInfoClass.Logo != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The logo is stored as JPEG bytes, whatever its original format.
                        SalesroomInfoClass.Logo.Save(ms, ImageFormat.Jpeg);
                        logo["Logo"] = ms.ToArray();
                    }
                }
                // The logo table always holds exactly one row.
                dataSet.Tables["LogoTable"].Rows.Add(logo);
                DataTable details = _fields.DtDetails;
                for (int i = 0; i < details.Rows.Count; i++)
                {
                    DataRow row = dataSet.Tables["SaleInvoiceFields"].NewRow();
                    // Rows are numbered from 1 in grid order.
                    row["Row"] = i + 1;
                    row["GoodID"] = details.Rows[i][SaleUserControl.GridColumnsName.GoodID.ToString()];
                    row["GoodName"] = details.Rows[i][SaleUserControl.GridColumnsName.GoodName.ToString()].ToString();
                    // The grid may lack a GoodCode column; the code is then empty.
                    string goodCode = details.Columns.Contains(SaleUserControl.GridColumnsName.GoodCode.ToString()) ? details.Rows[i][SaleUserControl.GridColumnsName.GoodCode.ToString()].ToString() : string.Empty;
                    // Only the last five characters are shown, e.g. "1234567" becomes "34567".
                    row["GoodCode"] = goodCode.Length > 5 ? goodCode.Substring(goodCode.Length - 5) : goodCode;
                    // Whole counts lose their decimals, "3.000" becomes "3", while "2.500" stays
                    // as it is.
                    row["Count"] = details.Rows[i][SaleUserControl.GridColumnsName.Count.ToString()].ToString().Replace(".000", string.Empty);
                    // A price that does not parse becomes 0 and is shown as "0".
                    long.TryParse(details.Rows[i][SaleUserControl.GridColumnsName.UnitPrice.ToString()].ToString(), out long unitPrice);
                    long.TryParse(details.Rows[i][SaleUserControl.GridColumnsName.TotalPrice.ToString()].ToString(), out long totalPrice);
                    row["UnitPrice"] = Amount(unitPrice);
                    row["TotalPrice"] = Amount(totalPrice);
                    dataSet.Tables["SaleInvoiceFields"].Rows.Add(row);
                }
                rpt.SetDataSource(dataSet);

                string header = _fields.IsOrder ? "سفارش فروش کالا" : "صورتحساب فروش کالا";
                // Orders and invoices get different headers; a reprint appends a copy marker.
                Set(rpt, "txtHeaderName", _isReprint ? header + " (المثنی)" : header);
                Set(rpt, "txtSalesroomName", SalesroomInfoClass.Name);
                Set(rpt, "txtSalesroomAddress", SalesroomInfoClass.Address);
                // The trim drops the separator when a phone is missing, e.g. "123" and "" give
                // "123".
                Set(rpt, "txtSalesroomPhone", (SalesroomInfoClass.Phone + " - " + SalesroomInfoClass.Phone2).Trim(' ', '-'));
                Set(rpt, "txtDocNumber", _fields.InvoiceNumber);
                string date = string.Empty;
                ConvertDate.ConvertDominiDateToPersianDate(ref date, _fields.InvoiceDateTime);
                // The double space between date and time becomes " - " before the text is cut to
                // 18 characters.
                date = date.Replace("  ", " - ");
                Set(rpt, "txtDate", date.Length > 18 ? date.Substring(0, 18) : date);
                Set(rpt, "txtTotalPrice", Amount(_fields.TotalPrice));
                // The discount is subtracted from the total here, not taken from the fields.
                Set(rpt, "txtTotalPriceAfterDiscount", Amount(_fields.TotalPrice - _fields.Discount));
                Set(rpt, "txtPayble", Amount(_fields.Payble));
                // The payable amount is also written out in words, followed by the currency name.
                Set(rpt, "txtPaybleText", TextNumberClass.GetStringOfNumber(_fields.Payble) + " " + SaleSettingsClass.GetPriceTypeText);
                // The special message goes on its own line only when there is one.
                Set(rpt, "txtDescription", _fields.Description + (string.IsNullOrEmpty(_fields.SpecialMessage) ? string.Empty : Environment.NewLine + _fields.SpecialMessage));
                // Customer details and balance are printed only for a real customer; an empty ID,
                // the regular customer and the kiosk customer leave those text objects as
                // designed.
                if (_fields.CSID != Guid.Empty && _fields.CSID != BaseObjects.RegularCustomerID && _fields.CSID != BaseObjects.KioskCustomerID)
                {
                    string fName = string.Empty, lName = string.Empty, address = string.Empty, phone = string.Empty;
                    CS.CSClass.GetCSNameAndAddressAndPhone(_fields.CSID, ref fName, ref lName, ref address, ref phone);
                    Set(rpt, "txtCustomerName", (fName + " " + lName).Trim());
                    Set(rpt, "txtCustomerAddress", address);
                    Set(rpt, "txtCustomerPhone", phone);
                    long account = 0;
                    string accountName = string.Empty;
                    MoeinClass.GetReminderAccount(DBTables.CS, _fields.CSID, ref account, ref accountName, false);
                    // Every "-" is removed, so a negative balance prints unsigned, e.g. -1,500
                    // gives "1,500" and the account name.
                    Set(rpt, "txtRemainder", (Amount(account) + " " + accountName).Replace("-", string.Empty));
                }
                // Each text object whose name starts with lblPriceType gets the currency text,
                // however many the layout has.
                foreach (ReportObject item in rpt.ReportDefinition.ReportObjects)
                    if (item is TextObject text && item.Name.StartsWith("lblPriceType"))
                        text.Text = SaleSettingsClass.GetPriceTypeText;

                // An empty printer name is used when neither printer is set.
                rpt.PrintOptions.PrinterName = !string.IsNullOrEmpty(SaleSettingsClass.Printer) ? SaleSettingsClass.Printer : GlobalSettingsClass.SelectedPrinter ?? string.Empty;
                rpt.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                // At least one copy is printed, even when PrintCount is zero or negative.
                rpt.PrintToPrinter(Math.Max(1, SaleSettingsClass.PrintCount), true, 0, 10000);
                rpt.Dispose();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleInvoicePrintClass", "SaleInvoice_InitReport", ex, true);
            }
        }

        /// <summary>
        /// The LSG tickets (by FID) that the invoice took, line by line.
        /// </summary>
        public void LSGOnlineScaleRecivePrint(DataTable dtDocDetails, DataTable lsgOnlineGoods, ArrayList fid)
        {
            DataTable receipt = NewReceipt("FID", "ScaleNumber", "PLU", "Amount");
            if (lsgOnlineGoods != null && fid != null)
                foreach (DataRow row in lsgOnlineGoods.Rows)
                    if (fid.Contains(row["FID"]) || fid.Contains(row["FID"].ToString()))
                        receipt.Rows.Add(row["FID"], row["ScaleNumber"], row["PLU"], row["Amount"]);
            PrintReceipt(receipt);
        }

        /// <summary>
        /// The goods of the invoice that took the Vista Plus scales' lines, with their counts.
        /// </summary>
        public void VistaRecivePrint(DataTable dtDocDetails)
        {
            // Every detail row is listed, with whole counts stripped of ".000".
            DataTable receipt = NewReceipt(SaleUserControl.GridColumnsName.GoodName.ToString(), SaleUserControl.GridColumnsName.Count.ToString());
            if (dtDocDetails != null)
                foreach (DataRow row in dtDocDetails.Rows)
                    receipt.Rows.Add(row[SaleUserControl.GridColumnsName.GoodName.ToString()], row[SaleUserControl.GridColumnsName.Count.ToString()].ToString().Replace(".000", string.Empty));
            PrintReceipt(receipt);
        }

        /// <summary>
        /// The POS scale cart that the invoice took, under the invoice number.
        /// </summary>
        public void PosScaleRecivePrint(DataTable posScale, string invoiceNumber)
        {
            // The invoice number is repeated on each cart row.
            DataTable receipt = NewReceipt("InvoiceNumber", Scale.PosScaleClass.Fields.CartNO.ToString(), "GoodCode", "GoodCount");
            if (posScale != null)
                foreach (DataRow row in posScale.Rows)
                    receipt.Rows.Add(invoiceNumber, row[Scale.PosScaleClass.Fields.CartNO.ToString()], row["GoodCode"], row["GoodCount"]);
            PrintReceipt(receipt);
        }

        private static DataTable NewReceipt(params string[] columns)
        {
            DataTable receipt = new DataTable("Receipt");
            foreach (string column in columns)
                receipt.Columns.Add(column);
            return receipt;
        }

        private static void PrintReceipt(DataTable receipt)
        {
            try
            {
                // An empty receipt prints nothing, so callers need not check.
                if (receipt.Rows.Count == 0)
                    return;
                global::CrystalReports.ReciptReport rpt = new global::CrystalReports.ReciptReport();
                rpt.SetDataSource(receipt);
                rpt.PrintOptions.PrinterName = !string.IsNullOrEmpty(SaleSettingsClass.Printer) ? SaleSettingsClass.Printer : GlobalSettingsClass.SelectedPrinter ?? string.Empty;
                rpt.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                // One copy, without the invoice's PrintCount.
                rpt.PrintToPrinter(1, true, 0, 10000);
                rpt.Dispose();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleInvoicePrintClass", "PrintReceipt", ex, true);
            }
        }

        private static string Amount(long value)
        {
            // "#,#" formats 1234567 as "1,234,567" but formats zero as an empty string, hence the
            // "0" fallback.
            string text = string.Format("{0:#,#}", value);
            return text == string.Empty ? "0" : text;
        }

        private static void Set(ReportClass rpt, string name, string text)
        {
            // Objects that are not text objects are left untouched; a null text is written as
            // empty.
            if (rpt.ReportDefinition.ReportObjects[name] is TextObject textObject)
                textObject.Text = text ?? string.Empty;
        }
    }
}
