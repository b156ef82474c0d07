/*
 * Runs when the first lateral-ticket layout raises its InitReport event: the rows of _dt become a
 * two-column data source, the header text objects take the static fields, and the ticket goes
 * straight to _printerName.
 */
using System;
using System.Data;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace ValvoTo.Classes.Sale
{
    public partial class LateralPrintersClass
    {
        /// <summary>
        /// The first layout: one ticket listing every row's good name and count under the header
        /// that Print kept, with the description only when the printer asks for it.
        /// </summary>
        private static void lateralPrint_InitReport(object sender, EventArgs e)
        {
            try
            {
                CrystalReports.LateralPrint rpt = sender as CrystalReports.LateralPrint;
                // A sender of another report type, or no rows, prints nothing.
                if (rpt == null || _dt == null)
                    return;
                // Only GoodName and Count are copied, so other columns of _dt never reach the
                // report.
                DataTable items = new DataTable("LateralPrintFieldsClass");
                items.Columns.Add("GoodName");
                items.Columns.Add("Count");
                foreach (DataRow row in _dt.Rows)
                    items.Rows.Add(row["GoodName"], row["Count"]);
                rpt.SetDataSource(items);

                string fullDate = string.Empty;
                // fullDate is filled with the Persian form of _dateTime and split below.
                ConvertDate.ConvertDominiDateToPersianDate(ref fullDate, _dateTime);
                (rpt.ReportDefinition.ReportObjects["txtTitle"] as TextObject).Text = _title;
                (rpt.ReportDefinition.ReportObjects["txtInvoiceNumber"] as TextObject).Text = _invoiceNumber;
                (rpt.ReportDefinition.ReportObjects["txtCustomerName"] as TextObject).Text = _customerName;
                (rpt.ReportDefinition.ReportObjects["txtDate"] as TextObject).Text = fullDate.Length > 10 ? fullDate.Substring(0, 10) : fullDate;
                (rpt.ReportDefinition.ReportObjects["txtTime"] as TextObject).Text = fullDate.Length > 10 ? fullDate.Substring(10) : string.Empty;
                (rpt.ReportDefinition.ReportObjects["txtPriceType"] as TextObject).Text = SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Rial ? "ریال" : "تومان";
                (rpt.ReportDefinition.ReportObjects["txtDescription"] as TextObject).Text = _withDescription ? _description : string.Empty;

                rpt.PrintOptions.PrinterName = _printerName;
                rpt.PrintOptions.ApplyPageMargins(new PageMargins(0, 0, 0, 0));
                // One collated copy, pages up to 1000.
                rpt.PrintToPrinter(1, true, 0, 1000);
                rpt.Dispose();
            }
            catch (Exception err)
            {
                // Failures are logged rather than thrown, so the caller carries on.
                LogExceptions.LogThis(_className, "lateralPrint_InitReport", err, true);
            }
        }
    }
}
