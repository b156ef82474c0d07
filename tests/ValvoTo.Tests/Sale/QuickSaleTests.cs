/*
 * Tests the quick sale screen's key handling without a database server. Each test saves a static
 * setting and restores it in a finally block, because the assembly runs its tests one at a time
 * and they share these statics. ProgramWindows answers and records every message box. Private
 * fields and handlers are reached through reflection, the message loop is pumped so queued work
 * runs, and then the test checks the recorded messages or the rows of the invoice's details table.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Tests.Classes;
using ValvoTo.UserControls.Sale;
using Xunit;

namespace ValvoTo.Tests.Sale
{
    /// <summary>The quick sale screen's keys, on the screen as its designer builds it, with no database server.</summary>
    public class QuickSaleTests
    {
        /// <summary>A control's or form's private field, as its own handlers read it.</summary>
        internal static T Field<T>(object owner, string name)
        {
            // Only instance fields declared on the runtime type itself are found; an unknown name
            // makes GetField return null, so GetValue throws rather than returning a default.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void EnterInTheReceivedMoneyBoxSavesTheInvoice()
        {
            // Kept so that the finally block can restore the value for later tests.
            bool active = AccountYearClass.Active;
            AccountYearClass.Active = true;
            try
            {
                using (var w = new ProgramWindows())
                using (new NoServer())
                using (var quickSale = new QuickSaleUserControl())
                {
                    Control totals = Field<Control>(quickSale, "panel3");
                    Control[] controls = totals.Controls.Cast<Control>().ToArray();
                    // The received-money box is taken as the control right after its label in
                    // panel3's Controls order; if the label is missing, FindIndex gives -1 and the
                    // index becomes 0, the panel's first control.
                    Control gotMoney = controls[Array.FindIndex(controls, c => c is Label && c.Text == "دریافتی:") + 1];

                    ProgramWindows.Press(gotMoney, Keys.Return);
                    // 200 ms lets the handler's message box show and the watcher record it.
                    ProgramWindows.Pump(200);

                    // Save's own answer for an invoice with no goods.
                    Assert.Equal(": کالایی برای ثبت وجود ندارد", Assert.Single(w.Messages));
                }
            }
            finally
            {
                AccountYearClass.Active = active;
            }
        }

        [Fact]
        public void DeleteWithARowNumberRemovesThatRowTheLastToo()
        {
            // Logged in as the customer admin, whom DeleteRow asks for no admin password.
            Guid user = ValvoToUtilityClass.CurrentUserID;
            // Set before the controls are built; the finally block restores it even when an
            // assertion fails.
            ValvoToUtilityClass.CurrentUserID = BaseObjects.CustomerAdminUserID;
            using (new ProgramWindows { Answer = DialogResult.Yes })
            using (new NoServer())
            using (var quickSale = new QuickSaleUserControl())
            try
            {
                // The private handler is called as a click would call it, with a null sender,
                // before the details table is read.
                typeof(QuickSaleUserControl).GetMethod("btnNew_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(quickSale, new object[] { null, EventArgs.Empty });
                DataTable lines = Field<DataTable>(quickSale, "_dtDocDetails");
                foreach (string name in new[] { "Tea", "Cake", "Milk" })
                {
                    // Values fill the table's columns in order, and the row number is Count + 1,
                    // giving Tea 1, Cake 2, Milk 3.
                    lines.Rows.Add(Guid.NewGuid(), Guid.NewGuid(), lines.Rows.Count + 1, name);
                }
                Control goodBox = Field<Control>(Field<Control>(quickSale, "goodTextBox"), "txtGoodCode");

                // Row 3 goes first, so the remaining numbers stay valid: after it Tea 1, Cake 2
                // remain, and deleting 1 leaves only Cake, renumbered to 1.
                goodBox.Text = "3";
                ProgramWindows.Press(goodBox, Keys.Delete);
                goodBox.Text = "1";
                ProgramWindows.Press(goodBox, Keys.Delete);
                ProgramWindows.Pump(200);

                Assert.Equal(new object[] { "Cake|1" }, lines.Rows.Cast<DataRow>().Select(r => r["GoodName"] + "|" + r["Row"]).ToArray());
            }
            finally
            {
                ValvoToUtilityClass.CurrentUserID = user;
            }
        }

        [Fact]
        public void DeleteWithTextOrANegativeNumberRemovesNoRow()
        {
            Guid user = ValvoToUtilityClass.CurrentUserID;
            ValvoToUtilityClass.CurrentUserID = BaseObjects.CustomerAdminUserID;
            using (var w = new ProgramWindows { Answer = DialogResult.Yes })
            using (new NoServer())
            using (var quickSale = new QuickSaleUserControl())
            try
            {
                typeof(QuickSaleUserControl).GetMethod("btnNew_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(quickSale, new object[] { null, EventArgs.Empty });
                DataTable lines = Field<DataTable>(quickSale, "_dtDocDetails");
                foreach (string name in new[] { "Tea", "Cake" })
                {
                    lines.Rows.Add(Guid.NewGuid(), Guid.NewGuid(), lines.Rows.Count + 1, name);
                }
                // A good on the screen, as after a scan: -1 is DeleteRow's number for the grid's current row.
                typeof(QuickSaleUserControl).GetField("_selectedGood", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(quickSale, new ValvoTo.Classes.Goods.Good(true));
                Control goodBox = Field<Control>(Field<Control>(quickSale, "goodTextBox"), "txtGoodCode");

                // Neither text is a valid row number: one is not a number, and -1 with a good
                // selected means the grid's current row, which this test expects to stay.
                foreach (string text in new[] { "Milk", "-1" })
                {
                    goodBox.Text = text;
                    ProgramWindows.Press(goodBox, Keys.Delete);
                }
                ProgramWindows.Pump(200);

                // Messages hold "caption: text", so StartsWith checks only the box's caption.
                Assert.DoesNotContain(w.Messages, m => m.StartsWith("حذف:"));
                Assert.Equal(new object[] { "Tea|1", "Cake|2" }, lines.Rows.Cast<DataRow>().Select(r => r["GoodName"] + "|" + r["Row"]).ToArray());
            }
            finally
            {
                ValvoToUtilityClass.CurrentUserID = user;
            }
        }
    }
}
