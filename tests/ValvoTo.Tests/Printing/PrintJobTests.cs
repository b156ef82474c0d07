/*
 * Drives the program's invoice and ticket printing from start to finish and checks what reached
 * the printer. PrintCapture hooks the static ReportDocument.Printing event to keep each report and
 * its text. ChoosePaperSize polls for the paper size dialog and clicks one of its buttons, while
 * ProgramWindows answers the message boxes raised along the way. Each test builds a table of
 * lines, calls a print class, pumps the message loop so the dialog and timers run, and then
 * asserts on the captured texts, the report's data source and the collected messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;
using Xunit;

namespace ValvoTo.Tests.Printing
{
    /// <summary>Keeps what each report holds when it goes to the printer (Mono has none, so each print job ends there).</summary>
    public sealed class PrintCapture : IDisposable
    {
        /// <summary>
        /// One entry per Printing event, in order; Texts holds the matching report text at the same
        /// index.
        /// </summary>
        public readonly List<ReportDocument> Reports = new List<ReportDocument>();
        public readonly List<string> Texts = new List<string>();

        public PrintCapture()
        {
            // The event is static, so every ReportDocument printed anywhere in the process is
            // captured until Dispose unsubscribes.
            ReportDocument.Printing += OnPrinting;
        }

        private void OnPrinting(object sender, EventArgs e)
        {
            Reports.Add((ReportDocument)sender);
            // The text is read at print time, so what the test checks is the report as it stood
            // when it went to the printer.
            Texts.Add(((ReportDocument)sender).ToText());
        }

        /// <summary>Presses the button of the given text on the paper size dialog once it shows.</summary>
        public static Timer ChoosePaperSize(string buttonText)
        {
            // A Windows Forms timer ticks on the creating thread's message loop, so the dialog is
            // only found while that loop runs, inside a ShowDialog or ProgramWindows.Pump.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Searches every control of each open AskPrintSizeForm, nested ones included
                // through All, for the first button with exactly this text; until the dialog
                // shows, nothing matches and the next tick tries again.
                Button button = Application.OpenForms.OfType<AskPrintSizeForm>().SelectMany(All).OfType<Button>().FirstOrDefault(b => b.Text == buttonText);
                if (button != null)
                {
                    // Stopped before the click, so that a message loop started by the click cannot
                    // tick this handler again and press a later dialog too.
                    timer.Stop();
                    button.PerformClick();
                }
            };
            timer.Start();
            // Returned so the caller can dispose it in a using block, which also stops it if the
            // dialog never appeared.
            return timer;
        }

        public static IEnumerable<Control> All(Control control)
        {
            // Depth first: the control itself, then each child's whole subtree in order.
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));
        }

        public void Dispose()
        {
            ReportDocument.Printing -= OnPrinting;
        }
    }

    public class PrintJobTests
    {
        /// <summary>
        /// Tests match this with EndsWith, because each collected message is prefixed with its
        /// box's caption.
        /// </summary>
        private const string NoPrinter = "No printers are installed.";
        private static readonly DateTime InvoiceTime = new DateTime(2024, 3, 20, 14, 30, 0);

        /// <summary>
        /// Row arrays fill the columns by position (GoodID, GoodName, Count, UnitPrice,
        /// RowTotalPrice, TotalPrice); a shorter array leaves the later columns empty.
        /// </summary>
        private static DataTable Lines(params object[][] rows)
        {
            DataTable table = new DataTable();
            table.Columns.Add("GoodID", typeof(Guid));
            table.Columns.Add("GoodName");
            table.Columns.Add("Count", typeof(decimal));
            table.Columns.Add("UnitPrice");
            table.Columns.Add("RowTotalPrice");
            table.Columns.Add("TotalPrice");
            foreach (object[] row in rows)
            {
                table.Rows.Add(row);
            }
            return table;
        }

        [Fact]
        public void SaleReturnInvoice_On8cmReceipt_ReportHoldsTheGivenLinesAndTexts()
        {
            Guid tea = Guid.NewGuid();
            // Tea appears twice under one Guid, 2 and then 1 at 12500. Merged, that is a count of
            // 3 and 25000 + 12500 = 37500, which with Cake's 12000 gives the 49500 passed below.
            DataTable lines = Lines(new object[] { tea, "Tea", 2m, "12500", "25000" }, new object[] { Guid.NewGuid(), "Cake", 1.5m, "8000", "12000" }, new object[] { tea, "Tea", 1m, "12500", "12500" });
            var fields = new ReturnSaleOrBuyInvoicePrintFieldsClass(lines, "R-42", Guid.Empty, 49500, 49500, "", 0, InvoiceTime);
            using (var w = new ProgramWindows())
            using (var capture = new PrintCapture())
            using (PrintCapture.ChoosePaperSize("8 سانتی"))
            {
                new ReturnSaleOrBuyInvoicePrintClass().ReturnSalesOrBuyPrint(fields, ReturnSaleOrBuyInvoicePrintClass.ReturnDocType.Sale);
                // Gives the paper size timer time to press its button and the print run time to
                // reach the Printing event.
                ProgramWindows.Pump(200);

                // Single also proves that only one report reached Printing.
                string text = Assert.Single(capture.Texts);
                Assert.Contains("صورتحساب برگشت از فروش کالا\r\n", text);
                Assert.Contains("خریدار:\r\n", text);
                Assert.Contains("R-42\r\n", text);
                Assert.Contains("1403/01/01 - 14:30\r\n", text);
                Assert.Contains("49,500\r\n", text);
                // The two Tea lines are one invoice line with their counts and totals summed.
                DataTable printed = ((DataSet)capture.Reports[0].DataSource).Tables["SaleInvoiceFields"];
                Assert.Equal(new[] { "1 - Tea|3|12,500|37,500", "2 - Cake|1.5|8,000|12,000" },
                    printed.Rows.Cast<DataRow>().Select(r => r["GoodName"] + "|" + r["Count"] + "|" + r["UnitPrice"] + "|" + r["TotalPrice"]));
                // The no-printer message collected by ProgramWindows shows the job got as far as
                // the print step.
                Assert.Contains(w.Messages, m => m.EndsWith(NoPrinter));
            }
        }

        [Fact]
        public void SaleInvoice_LayoutLackingATextObjectTheCodeSets_SkipsItAndStillPrints()
        {
            // Six values, so RowTotalPrice is left null and TotalPrice carries 25000.
            DataTable lines = Lines(new object[] { Guid.NewGuid(), "Tea", 2m, "12500", null, "25000" });
            var fields = new SaleInvoicePrintFieldsClass(lines, "1001", "D-7", Guid.Empty, 25000, 0, 0, 0, 25000, 0, "", "kept out", "", 25000, InvoiceTime, false, 2m, Guid.Empty, 0);
            using (var w = new ProgramWindows())
            using (var capture = new PrintCapture())
            using (PrintCapture.ChoosePaperSize("8 سانتی"))
            {
                new SaleInvoicePrintClass().SalesPrint(fields, true, true);
                ProgramWindows.Pump(200);

                ReportDocument report = Assert.Single(capture.Reports);
                // ReportObjects gives null for the missing txtDescription, yet the report was
                // still captured at Printing.
                Assert.Null(report.ReportDefinition.ReportObjects["txtDescription"]);
                Assert.Contains("صورتحساب فروش کالا (المثنی)\r\n", capture.Texts[0]);
                Assert.Contains("1001\r\n", capture.Texts[0]);
                // The text passed in the fields does not appear in the printed output.
                Assert.DoesNotContain("kept out", capture.Texts[0]);
            }
        }

        [Fact]
        public void LateralTickets_RowWhoseCountIsNoNumber_GetsNoTicket()
        {
            // Every column is a string, so "x" reaches the code as text that parses to no number.
            DataTable rows = new DataTable();
            rows.Columns.Add("GoodName");
            rows.Columns.Add("Count");
            rows.Columns.Add("Price");
            rows.Rows.Add("Cake", "x", "9000");
            rows.Rows.Add("Tea", "2", "12500");
            using (var w = new ProgramWindows())
            using (var capture = new PrintCapture())
            {
                LateralPrintersClass.Print(rows, "Kitchen", "17", "Ali", "", InvoiceTime, false, true, "");
                ProgramWindows.Pump(200);

                // The first ticket is Tea's; with no printer the job ends there with the code's error message.
                string ticket = Assert.Single(capture.Texts);
                // The ticket is split into lines, with blanks dropped and each line trimmed, so
                // layout spacing doesn't matter; Cake's row produced no ticket.
                Assert.Equal("Kitchen|17|1403/01/01|14:30|Tea|12,500|ریال", string.Join("|", ticket.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim())));
                Assert.Contains(w.Messages, m => m.EndsWith(NoPrinter));
            }
        }
    }
}
