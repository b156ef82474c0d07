/*
 * Drives the sale invoice discount table form through its private add-button handler with four
 * price ranges. It checks which ranges the form accepts by the message boxes it raises and by the
 * rows left in its private table.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using ValvoTo.Forms.DiscountTables;
using ValvoTo.UserControls.Engin;
using Xunit;

namespace ValvoTo.Tests.Classes
{
    /// <summary>The sale invoice discount table's price ranges, on the form as its designer builds it.</summary>
    public class DiscountTableTests
    {
        /// <summary>
        /// Reads a private instance field of owner by name. A name that does not match gives a null
        /// FieldInfo, and the call then throws.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void RangesThatOverlapAnExistingRangeAreRefused()
        {
            using (ProgramWindows windows = new ProgramWindows())
            using (new NoServer())
            using (DiscountTableOfSaleInvoiceForm form = new DiscountTableOfSaleInvoiceForm())
            {
                MethodInfo add = typeof(DiscountTableOfSaleInvoiceForm).GetMethod("btnAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                // Trace: 1000–5000 is added. 500–8000 encloses it and 2000–0 (an upper bound of 0)
                // starts inside it, so both are refused. 5000–9000 only meets it at 5000 and is
                // added.
                foreach (long[] range in new[] { new long[] { 1000, 5000 }, new long[] { 500, 8000 }, new long[] { 2000, 0 }, new long[] { 5000, 9000 } })
                {
                    ((MyNumberEditBoxUserControl)Field(form, "nebFrom")).Value = range[0];
                    ((MyNumberEditBoxUserControl)Field(form, "nebTo")).Value = range[1];
                    ((ValvoTo.UserControls.Global.MyNumericUpDownUserControl)Field(form, "nudPercent")).Value = 5;
                    // The handler is called with a null sender and null event args, as the button
                    // click would call it.
                    add.Invoke(form, new object[] { null, null });
                }

                // The range around the first and the open one from inside it are refused; the one
                // that shares an end is kept.
                Assert.Equal(2, windows.Messages.Count);
                Assert.All(windows.Messages, message => Assert.Contains("تداخل محدوده قیمت", message));
                DataTable ranges = (DataTable)Field(form, "_dtDiscountTable");
                // The two kept rows start at 1000 and 5000, in the order they were added.
                Assert.Equal(new long[] { 1000, 5000 }, ranges.Rows.Cast<DataRow>().Select(row => (long)row["FromAmount"]).ToArray());
            }
        }
    }
}
