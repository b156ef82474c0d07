/*
 * Prints good tags through the price dialog, with PrintCapture collecting the report, and checks
 * the data given to that report. Each row of that table holds the tags of one line of the sheet as
 * GoodNameN and BarCodeN image bytes, which Decode reads back with ZXing. The tests expect a
 * drawable code to decode to itself. A code that cannot be drawn should leave an empty barcode
 * while its tag stays.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.GoodTag;
using Xunit;
using ZXing;

namespace ValvoTo.Tests.Printing
{
    public class GoodTagBarcodeTests
    {
        /// <summary>Prints the goods' tags on the given A4 sheet as the tag dialog does (GoodTagForm opens it with the chosen goods).</summary>
        private static DataTable PrintTags(string sheet, params Good[] goods)
        {
            GoodCollection collection = new GoodCollection();
            foreach (Good good in goods)
            {
                collection.Add(good);
            }
            using (new ProgramWindows())
            using (var capture = new PrintCapture())
            {
                // Shown and pumped so its controls exist before the sheet's radio button is
                // checked and OK is clicked.
                var form = new AskPriceWithDiscountForPrintTagForm(collection);
                form.Show();
                ProgramWindows.Pump(200);
                ((RadioButton)form.Controls.Find(sheet, true)[0]).Checked = true;
                ((UIButton)form.Controls.Find("btnOk", true)[0]).PerformClick();
                ProgramWindows.Pump(200);
                // Exactly one report must have been captured, and its data source is returned.
                return (DataTable)Assert.Single(capture.Reports).DataSource;
            }
        }

        private static Good NewGood(string name, string code)
        {
            return new Good(true) { GoodID = Guid.NewGuid(), GoodName = name, GoodCode = code };
        }

        private static string Decode(object image)
        {
            // The cell must hold encoded image bytes, which Bitmap reads from a stream.
            using (var bitmap = new Bitmap(new MemoryStream((byte[])image)))
            {
                // Decode gives null when it finds no barcode, and the text is then null.
                return new BarcodeReader().Decode(bitmap)?.Text;
            }
        }

        [Fact]
        public void TagSheet_BarcodeDrawnForTheGood_DecodesToItsCode()
        {
            DataTable tags = PrintTags("rdoA41In1", NewGood("Tea", "6260001234567"));

            DataRow tag = Assert.Single(tags.Rows.Cast<DataRow>());
            Assert.Equal("Tea", tag["GoodName1"]);
            Assert.Equal("6260001234567", Decode(tag["BarCode1"]));
        }

        [Fact]
        public void TagSheet_CodeThatCannotBeDrawn_LeavesThatTagWithoutBarcode()
        {
            // Three goods on a two-per-line sheet give two rows, with the second row's right slot
            // empty. "A-17" can be drawn; the empty code and the code in Persian script cannot.
            DataTable tags = PrintTags("rdoA42In1", NewGood("Tea", "A-17"), NewGood("Cake", ""), NewGood("Nan", "کد۱"));

            // Two tags a line on this sheet; the good without a drawable code keeps its tag, without a barcode.
            Assert.Equal(new[] { "Tea|Cake", "Nan|" }, tags.Rows.Cast<DataRow>().Select(r => r["GoodName1"] + "|" + r["GoodName2"]));
            Assert.Equal("A-17", Decode(tags.Rows[0]["BarCode1"]));
            // Cake's empty code leaves DBNull in its barcode cell.
            Assert.Equal(DBNull.Value, tags.Rows[0]["BarCode2"]);
            // Nan's code in Persian script also leaves DBNull.
            Assert.Equal(DBNull.Value, tags.Rows[1]["BarCode1"]);
        }
    }
}
