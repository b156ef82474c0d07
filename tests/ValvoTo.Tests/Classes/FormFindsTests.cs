/*
 * Runs private handlers of three forms with no database: the supplier form's edit and its mode
 * changes, the sale form's label print while it is clicked again, and the sale settings help
 * button. Private fields and methods are reached by reflection, and Field<T> from QuickSaleTests
 * fetches the controls that are checked.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ExtendedGridEX;
using ValvoTo.Forms.CS;
using ValvoTo.Forms.Help;
using ValvoTo.Forms.Sale;
using Xunit;
using static ValvoTo.Tests.Sale.QuickSaleTests;

namespace ValvoTo.Tests.Classes
{
    /// <summary>Forms' own handlers, run with no database server.</summary>
    public class FormFindsTests
    {
        [Fact]
        public void EditingASupplierLoadsItsRegistrationPostalAndEconomyCodesAndNewClearsThem()
        {
            // The supplier grid's data as GetAllSupplierWithMarketer gives it: suppliers with their marketers under dr1.
            DataSet ds = new DataSet();
            // The table carries the columns the edit reads as text, with CSID as the key that the
            // dr1 relation joins marketers on.
            DataTable suppliers = ds.Tables.Add("Supplier");
            suppliers.Columns.Add("CSID", typeof(Guid));
            foreach (string column in new[] { "CSCode", "IsCustomer", "Type", "Name", "LName", "Sex", "Phone1", "Phone2", "CellPhone", "Fax",
                "EMail", "Address", "Description", "MelliCode", "OurCredit", "OurUsageCredit", "Active", "RegNumber", "PostalCode", "EconomyCode" })
            {
                suppliers.Columns.Add(column);
            }
            DataRow supplier = suppliers.Rows.Add(Guid.NewGuid());
            supplier["CSCode"] = "1042";
            supplier["Name"] = "Pars";
            supplier["RegNumber"] = "12345";
            supplier["PostalCode"] = "1234567890";
            supplier["EconomyCode"] = "411111111111";
            DataTable marketers = ds.Tables.Add("Marketer");
            marketers.Columns.Add("MarketerID", typeof(Guid));
            marketers.Columns.Add("SupplierID", typeof(Guid));
            ds.Relations.Add("dr1", suppliers.Columns["CSID"], marketers.Columns["SupplierID"]);

            using (new ProgramWindows())
            using (new NoServer())
            using (ManageSupplierForm form = new ManageSupplierForm())
            {
                // The grid gets the data set with Supplier as its table and dr1 as its child
                // relation, so the single supplier row is the one DoEdit loads.
                Field<ExtendedGridEXView>(form, "extendedGridEXView1").SetDataSource(ds, "Supplier", "dr1", true);

                typeof(ManageSupplierForm).GetMethod("DoEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false });

                Assert.Equal("Pars", Field<Control>(form, "txtName").Text);
                Assert.Equal(new[] { "12345", "1234567890", "411111111111" },
                    new[] { "txtRegNumber", "txtPostalCode", "txtEconomyCode" }.Select(name => Field<TextBox>(form, name).Text).ToArray());

                // Cancel, then New: the codes are not carried into the next supplier.
                MethodInfo setMode = typeof(ManageSupplierForm).GetMethod("SetMode", BindingFlags.Instance | BindingFlags.NonPublic);
                // SetMode is run with DesighnMode false, and the flag is set back to true in
                // finally even if SetMode throws.
                ValvoTo.Classes.Global.ValvoToUtilityClass.DesighnMode = false;
                try
                {
                    setMode.Invoke(form, new object[] { ToolbarMode.Cancel });
                    setMode.Invoke(form, new object[] { ToolbarMode.New });
                }
                finally
                {
                    ValvoTo.Classes.Global.ValvoToUtilityClass.DesighnMode = true;
                }
                // After Cancel and then New the three code boxes are empty, so the codes edited
                // before are not carried into the new supplier.
                Assert.Equal(new[] { "", "", "" },
                    new[] { "txtRegNumber", "txtPostalCode", "txtEconomyCode" }.Select(name => Field<TextBox>(form, name).Text).ToArray());
            }
        }

        [Fact]
        public void ClickingLabelPrintAgainLetsTheEarlierLabelPrintFinish()
        {
            using (var w = new ProgramWindows())
            using (new NoServer())
            using (ShowSaleForm form = new ShowSaleForm(false, false, false, Guid.Empty, false))
            {
                // An invoice of ten lines, as the first click leaves it for the label print thread.
                DataTable lines = new DataTable();
                lines.Columns.Add("GoodID");
                lines.Columns.Add("Count");
                for (int i = 0; i < 10; i++)
                {
                    lines.Rows.Add(Guid.NewGuid().ToString(), "1");
                }
                // The print thread reads these two private fields; they are set here in place of a
                // first click.
                typeof(ShowSaleForm).GetField("_dtDocDetailsForLabelPrint", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, lines);
                typeof(ShowSaleForm).GetField("_customerIDForLabelPrint", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, ValvoTo.Classes.Global.BaseObjects.RegularCustomerID);
                // The print thread draws on the form's window, which is made here on the form's own thread.
                IntPtr handle = form.Handle;
                Exception failed = null;
                // DoLabelPrint runs on its own thread. Any exception from it arrives wrapped in
                // TargetInvocationException, and its inner exception is kept in failed for the
                // assertion.
                Thread print = new Thread(() =>
                {
                    try
                    {
                        typeof(ShowSaleForm).GetMethod("DoLabelPrint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        failed = e.InnerException;
                    }
                });
                print.Start();
                // Each line's good is not found here, so each line tells "the good is empty" on the print thread.
                for (int i = 0; i < 150 && w.Messages.Count == 0; i++)
                {
                    // Pumps at most 150 times until the first message appears, so the second click
                    // lands while the print thread is still working through its lines.
                    ProgramWindows.Pump(20);
                }

                // The second click runs on the form's thread while DoLabelPrint is still running.
                typeof(ShowSaleForm).GetMethod("btnPrintGoodsLabel_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                // Then pumps at most 500 more times for the print thread to end.
                for (int i = 0; i < 500 && print.IsAlive; i++)
                {
                    ProgramWindows.Pump(20);
                }

                Assert.Null(failed);
                // Exactly ten messages with this ending, one for each line, show that the earlier
                // print reached all ten lines and that no extra messages of this kind came.
                Assert.Equal(10, w.Messages.Count(m => m.EndsWith("مقدار کالا خالی است")));
            }
        }

        [Fact]
        public void TheSaleSettingsHelpButtonShowsHelpAndKeepsTheSettingsOpen()
        {
            using (new ProgramWindows())
            using (new NoServer())
            {
                // The settings form is shown non-modally and pumped, so it is on screen before its
                // help button is clicked. Afterwards it must still be open and visible, and a
                // visible SaleHelpForm must be among the open forms.
                SaleSettingsForm settings = new SaleSettingsForm();
                settings.Show();
                ProgramWindows.Pump(200);

                Field<Janus.Windows.EditControls.UIButton>(settings, "btnHelp").PerformClick();
                ProgramWindows.Pump(200);

                Assert.False(settings.IsDisposed);
                Assert.True(settings.Visible);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is SaleHelpForm && f.Visible);
            }
        }
    }
}
