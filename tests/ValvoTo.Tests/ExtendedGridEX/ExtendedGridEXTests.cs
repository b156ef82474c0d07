// Tests of ExtendedGridEX: the grid view shows a table with its dates in the Jalali calendar and brings back the
// layout saved for its screen; then the rules under it (convertors, captions of related tables, print settings, the
// layout store, print by grouping and its operator picker).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DateConvertor;
using ExtendedGridEX;
using ExtendedGridEX.Classes;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Xunit;

namespace ValvoTo.Tests.ExtendedGridEX
{
    public class ExtendedGridEXTests : IDisposable
    {
        /// <summary>
        /// Folder where the layout store, the print settings and the layout exception log are
        /// written. The constructor records it and Dispose puts it back as it was found.
        /// </summary>
        private readonly string _dir = GridEXView.strSaveSettingsDir;
        /// <summary>
        /// Whether the folder existed before the test. Dispose deletes the folder only when this
        /// test created it.
        /// </summary>
        private readonly bool _dirExisted;
        /// <summary>
        /// Full paths of the files present at the start. Dispose deletes every other file, so
        /// anything a test writes is removed.
        /// </summary>
        private readonly string[] _files;
        /// <summary>
        /// Bytes of the layout store found at the start, or null when there was none.
        /// </summary>
        private readonly byte[] _layouts;

        // The layout store and print settings live in the user's LayoutData folder: it is left as it was found.
        public ExtendedGridEXTests()
        {
            _dirExisted = Directory.Exists(_dir);
            _files = _dirExisted ? Directory.GetFiles(_dir) : new string[0];
            // The store is read and then deleted so each test starts with no stored layouts. If it
            // were left in place, a layout saved earlier for "SalesReportForm" would make
            // LayoutIsSet true before the first test saves anything.
            _layouts = File.Exists(LayoutFile) ? File.ReadAllBytes(LayoutFile) : null;
            if (_layouts != null) File.Delete(LayoutFile);
        }

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so this cleanup
        /// runs once per test.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(_dir))
            {
                // Paths from GetFiles compare as full strings. A file listed at the start
                // survives, and one the test created (print settings, log, a new store) is
                // deleted.
                foreach (string file in Directory.GetFiles(_dir).Except(_files)) File.Delete(file);
                // The old store's path was listed at the start, so the delete above skipped it.
                // Writing its saved bytes back undoes any layout the test stored.
                if (_layouts != null) File.WriteAllBytes(LayoutFile, _layouts);
                // When the folder did not exist at the start, the start list was empty and every
                // file was just deleted, so the folder is empty here.
                if (!_dirExisted) Directory.Delete(_dir);
            }
        }

        private string LayoutFile => Path.Combine(_dir, "GridexLayoutDic.bin");

        /// <summary>
        /// Three sales, two of them for the same customer, and the first date carries a time of
        /// day. The dates show the Jalali conversion: 2020-05-17 becomes 1399/02/28, and 2021-03-21
        /// becomes 1400/01/01, the first day of a Jalali year.
        /// </summary>
        private static DataTable Sales()
        {
            DataTable table = new DataTable("Sales");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Customer", typeof(string));
            table.Columns.Add("SaleDate", typeof(DateTime));
            table.Columns.Add("Amount", typeof(decimal));
            table.Rows.Add(1, "Ali", new DateTime(2020, 5, 17, 10, 30, 0), 3m);
            table.Rows.Add(2, "Ali", new DateTime(2021, 3, 21), 4m);
            table.Rows.Add(3, "Reza", new DateTime(2021, 3, 22), 7m);
            return table;
        }

        /// <summary>
        /// The form name matters: stored layouts and print settings come back for a form of the
        /// same name, while "OtherForm" gets none. The form is not shown here, and the caller
        /// disposes it.
        /// </summary>
        private static Form Host(string formName, out ExtendedGridEXView view)
        {
            Form form = new Form { Name = formName, Text = "Sales" };
            view = new ExtendedGridEXView { Name = "salesView", Dock = DockStyle.Fill };
            form.Controls.Add(view);
            return form;
        }

        /// <summary>Raises the manager's CommandClick for the command, as a click on it in a bar or menu does.</summary>
        private static void Click(UICommandManager manager, string key)
        {
            // OnCommandClick is not public, so it is called by reflection. This raises the command
            // without a shown form, whereas ClickBar needs the bar to be built. Invoke wraps any
            // exception the handler throws in a TargetInvocationException.
            typeof(UICommandManager).GetMethod("OnCommandClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(manager, new object[] { new CommandEventArgs(manager.Commands[key]) });
        }

        /// <summary>Clicks the tool bar button of the command (the bar is built when its form is shown).</summary>
        private static void ClickBar(Control owner, string key)
        {
            // Looks through every command bar in the control tree for a tool strip item tagged
            // with the command. First throws when none is found, which is what happens before the
            // form is shown.
            ToolStripItem item = All(owner).OfType<UICommandBar>().SelectMany(b => b.Items.Cast<ToolStripItem>())
                .First(i => (i.Tag as UICommand)?.Key == key);
            item.PerformClick();
        }

        private static IEnumerable<Control> All(Control control)
        {
            // Pre-order walk: the control itself, then each child's subtree in turn. For example:
            // the form, then the view, then the controls inside the view.
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));
        }

        /// <summary>Runs the action on the next modal dialog once it is shown.</summary>
        private static void WhenShown(Action<Form> action)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, and the modal dialog's
            // own loop keeps that running. So the action runs while the call that opened the
            // dialog is still blocked, which means the timer must be started before that call.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The last open modal form is taken as the dialog. Each tick does nothing until
                // one appears.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    // Disposed before the action runs, so the action runs only once even if it
                    // opens another loop that would keep the timer ticking.
                    timer.Dispose();
                    action(dialog);
                }
            };
            timer.Start();
        }

        private static T Find<T>(Control owner, string name = null) where T : Control
        {
            // With no name, the first control of type T in pre-order is taken. First throws if
            // nothing matches.
            return All(owner).OfType<T>().First(c => name == null || c.Name == name);
        }

        [Fact]
        public void GridViewShowsJalaliDatesAndBringsBackTheLayoutSavedForItsScreen()
        {
            ExtendedGridEXView view;
            using (Host("SalesReportForm", out view))
            {
                // Set before binding, so the bound dates show as Jalali text. The cell value of
                // 2020-05-17 10:30 is "1399/02/28", with no time of day.
                view.ConvertDateTimeInShow = true;
                view.SetDataSource(Sales());
                Assert.Equal("1399/02/28", view.MainGridEX.GetRow(0).Cells["SaleDate"].Value);
                // Nothing is stored yet for this screen, since the constructor moved the store
                // aside.
                Assert.False(view.LayoutIsSet);

                view.MainGridEX.RootTable.Columns["ID"].Visible = false;
                view.MainGridEX.RootTable.Columns["Customer"].Caption = "مشتری";
                // The save command opens a modal dialog asking for a layout name. The handler is
                // armed before the click because the click does not return until that dialog
                // closes.
                WhenShown(dialog =>
                {
                    Find<TextBox>(dialog).Text = "فروش روزانه";
                    dialog.AcceptButton.PerformClick();
                });
                Click(view.MainGridEXView.commandManager, "SaveCommand");
            }

            // A second form with the same form and view names finds the saved layout while
            // binding: ID stays hidden and the caption comes back.
            using (Host("SalesReportForm", out view))
            {
                view.ConvertDateTimeInShow = true;
                view.SetDataSource(Sales());
                Assert.True(view.LayoutIsSet);
                Assert.False(view.MainGridEX.RootTable.Columns["ID"].Visible);
                Assert.Equal("مشتری", view.MainGridEX.RootTable.Columns["Customer"].Caption);
                // Row 1 holds 2021-03-21, which converts to 1400/01/01.
                Assert.Equal("1400/01/01", view.MainGridEX.GetRow(1).Cells["SaleDate"].Value);
            }
        }

        [Fact]
        public void DateColumnsBecomeJalaliTextAndTextDatesConvertOnlyInsideTheAcceptedRange()
        {
            DataTable table = new DataTable();
            table.Columns.Add("When", typeof(DateTime));
            table.Columns.Add("Note", typeof(string));
            table.Rows.Add(new DateTime(2020, 5, 17, 10, 30, 5), "2020/05/17");
            // The second row holds a null date and a text date whose year is below 1800.
            table.Rows.Add(DBNull.Value, "1799/12/31");

            // With true, the text keeps the time: 2020-05-17 10:30:05 becomes "1399/02/28
            // 10:30:05". The column's type changes to string, and DBNull stays DBNull.
            DataTableJalaliConvertor.ConvertDateTimeCells(ref table, true);
            Assert.Equal(typeof(string), table.Columns["When"].DataType);
            Assert.Equal("1399/02/28 10:30:05", table.Rows[0]["When"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["When"]);

            // Text cells that read as dates in the accepted range are rewritten as Jalali in the
            // given format. "2020/05/17" is 1399/02/28, and "yy/M/d" drops the century and the
            // leading zeros, giving "99/2/28". "1799/12/31" falls below the range and stays.
            DataTableJalaliConvertor.ConvertStringCells(ref table, "yy/M/d");
            Assert.Equal("99/2/28", table.Rows[0]["Note"]);
            Assert.Equal("1799/12/31", table.Rows[1]["Note"]);
            // Text already Jalali reads as a year before 1800 and stays.
            Assert.Equal("1399/02/28 10:30:05", table.Rows[0]["When"]);

            // A date column is left to ConvertDateTimeCells: its cells keep their dates.
            DataTable dates = new DataTable();
            dates.Columns.Add("When", typeof(DateTime));
            dates.Rows.Add(new DateTime(2020, 5, 17));
            // Called without a format. The DateTime cell keeps its value.
            DataTableJalaliConvertor.ConvertStringCells(ref dates);
            Assert.Equal(new DateTime(2020, 5, 17), dates.Rows[0]["When"]);
        }

        [Fact]
        public void CellConvertorsShowJalaliTextWhileTheCellsKeepTheirValues()
        {
            DateTime when = new DateTime(2021, 3, 21);
            DataTable table = new DataTable();
            table.Columns.Add("When", typeof(DateTime));
            table.Columns.Add("Text", typeof(string));
            table.Columns.Add("Jalali", typeof(string));
            table.Rows.Add(when, "2021/03/21", "1399/02/28");
            using (Form form = new Form())
            {
                GridEX grid = new GridEX { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                grid.SetDataBinding(table, "");
                // The convertors are not kept in locals; the assertions rely on them staying
                // attached to the grid once CurrentGridEX is set.
                new JalaliGridEXStringCellsConvertor { CurrentGridEX = grid };
                // The format applies to the date column, so 2021-03-21 shows as "1400/01/01".
                new JalaliGridEXDateTimeCellsConvertor { CurrentGridEX = grid, FormatString = "yyyy/MM/dd" };
                form.Show();
                _ = grid.Rows[0].Cells[0].FormattedValue; // the grid formats the row, which loads it

                GridEXRow row = grid.GetRow(0);
                Assert.Equal("1400/01/01", row.Cells["When"].Text);
                Assert.Equal(when, row.Cells["When"].Value);
                // Gregorian text in a column with no format set shows with a time: "2021/03/21"
                // reads as 1400/01/01 00:00:00. The cell value stays the original text.
                Assert.Equal("1400/01/01 00:00:00", row.Cells["Text"].Text);
                Assert.Equal("2021/03/21", row.Cells["Text"].Value);
                // Text that is already Jalali shows unchanged.
                Assert.Equal("1399/02/28", row.Cells["Jalali"].Text);
            }
        }

        [Fact]
        public void RelatedTablesTakeTheirCaptionsFromTheDataSetAndFlattenIntoOneTable()
        {
            DataSet data = new DataSet();
            DataTable header = data.Tables.Add("Table");
            header.Columns.Add("HeaderID", typeof(int));
            header.Columns.Add("Customer").Caption = "مشتری";
            DataTable detail = data.Tables.Add("Table1");
            detail.Columns.Add("HeaderDocID", typeof(int));
            detail.Columns.Add("Good").Caption = "کالا";
            // Detail rows with HeaderDocID 1 belong to Ali, and those with 2 belong to Reza.
            data.Relations.Add("dr1", header.Columns["HeaderID"], detail.Columns["HeaderDocID"]);
            header.Rows.Add(1, "Ali");
            header.Rows.Add(2, "Reza");
            detail.Rows.Add(1, "Tea");
            detail.Rows.Add(1, "Rice");
            detail.Rows.Add(2, "Salt");

            ExtendedGridEXView view;
            using (Host("SaleDocsForm", out view))
            {
                // Binds "Table" as the root, with "dr1" giving its child table. Each column's
                // caption comes from its DataColumn.Caption.
                view.SetDataSource(data, "Table", "dr1");
                Assert.Equal("مشتری", view.MainGridEX.RootTable.Columns["Customer"].Caption);
                Assert.Equal("کالا", view.MainGridEX.RootTable.ChildTables[0].Columns["Good"].Caption);

                // With true, every detail row is joined to its header row. Ali's two goods give
                // two rows and Reza's one good gives a third.
                DataTable flat = view.MainGridEXView.GetDataTableOfRootTable(true);
                Assert.Equal(new[] { "Ali Tea", "Ali Rice", "Reza Salt" }, flat.Rows.Cast<DataRow>().Select(r => r["Customer"] + " " + r["Good"]));

                // The header table bound alone keeps its one child table but has no relation of a data set to join by.
                view.SetDataSource(header);
                // The columns of both tables remain, but with no relation to follow there is one
                // row for each header row.
                flat = view.MainGridEXView.GetDataTableOfRootTable(true);
                Assert.Equal(new[] { "HeaderID", "Customer", "HeaderDocID", "Good" }, flat.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(new[] { "Ali", "Reza" }, flat.Rows.Cast<DataRow>().Select(r => r["Customer"]));
            }
        }

        [Fact]
        public void PrintSettingsAreSavedWhenTheHostingFormClosesAndComeBackOnTheNextView()
        {
            ExtendedGridEXView view;
            using (Form form = Host("PrintSettingsForm", out view))
            {
                view.SetDataSource(Sales());
                // Shown so that Close raises the form's closing, which the test name ties to
                // saving the print settings.
                form.Show();
                // Changed after binding; these are the values the second view must read back.
                view.PrintCount = 3;
                view.MainGridEXView.PrintPageIsLandscape = true;
                form.Close();
            }

            using (Form form = Host("PrintSettingsForm", out view))
            {
                // A form with the same name brings the settings back, and they are in place after
                // Show.
                view.SetDataSource(Sales());
                form.Show();
                Assert.Equal(3, view.PrintCount);
                Assert.True(view.MainGridEXView.PrintPageIsLandscape);
            }
        }

        [Fact]
        public void StoredDefaultLayoutLoadsOnlyForTheSameScreenAndOnlyWhenLayoutsAreSetAutomatically()
        {
            ExtendedGridEXView view;
            using (Host("StoredLayoutForm", out view))
            {
                view.SetDataSource(Sales());
                // The layout is taken from a grid with Amount hidden, saved to memory and kept as
                // UTF-8 text.
                view.MainGridEX.RootTable.Columns["Amount"].Visible = false;
                MemoryStream layout = new MemoryStream();
                view.MainGridEX.SaveLayoutFile(layout);
                // The view's key for this screen. A layout stored under it is found only by a view
                // on a form of the same name.
                KeyInfo key = view.MainGridEXView.keyinfo;
                GridEXLayoutProviderData store = new GridEXLayoutProviderData();
                Dictionary<KeyInfo, List<GridEXLayoutInfo>> values = new Dictionary<KeyInfo, List<GridEXLayoutInfo>>
                {
                    { key, new List<GridEXLayoutInfo> { new GridEXLayoutInfo(System.Text.Encoding.UTF8.GetString(layout.ToArray()), "s", "", Guid.NewGuid()) { ISDefaultItem = true } } }
                };
                // SaveLayout returns true here, and the store it writes lands in the settings
                // folder that Dispose restores.
                Assert.True(store.SaveLayout(values, key));
            }

            using (Host("StoredLayoutForm", out view))
            {
                view.SetDataSource(Sales());
                // Same screen with automatic layouts on: the stored default is applied, so Amount
                // is hidden.
                Assert.True(view.LayoutIsSet);
                Assert.False(view.MainGridEX.RootTable.Columns["Amount"].Visible);
            }
            using (Host("StoredLayoutForm", out view))
            {
                // Turned off before binding, so the stored default is not applied.
                view.SetLayoutAuto = false;
                view.SetDataSource(Sales());
                Assert.False(view.LayoutIsSet);
            }
            using (Host("OtherForm", out view))
            {
                // Another form name gives another key, so nothing is found and Amount stays
                // visible.
                view.SetDataSource(Sales());
                Assert.False(view.LayoutIsSet);
                Assert.True(view.MainGridEX.RootTable.Columns["Amount"].Visible);
            }
        }

        [Fact]
        public void LayoutStoreRefusesAFileHoldingOtherTypesAndLogsIt()
        {
            // The folder may not exist yet; CreateDirectory does nothing when it already does.
            Directory.CreateDirectory(_dir);
            using (FileStream file = File.Create(LayoutFile))
            {
                // A Hashtable of strings is written where the store expects its dictionary of
                // layout lists.
                new BinaryFormatter().Serialize(file, new System.Collections.Hashtable { { "k", "v" } });
            }

            // LoadData returns null instead of throwing. The failure is written to the exception
            // log in the same folder with the key's first argument, and Dispose deletes that log
            // if it was not there before.
            Assert.Null(new GridEXLayoutProviderData().LoadData(new KeyInfo("screen", "Screen")));
            Assert.Contains("LoadException:screen", File.ReadAllText(Path.Combine(_dir, "GridexLayoutException.txt")));
        }

        [Fact]
        public void PrintByGroupingMergesRowsOfAGroupAndAddsSubtotalsAndAGrandTotal()
        {
            ExtendedGridEXView view;
            string[] shown = null;
            using (Form form = Host("GroupingForm", out view))
            {
                // Store 1 holds Tea 3, Tea 4 and Rice 2; store 2 holds Salt 7.
                DataTable table = new DataTable("Stock");
                table.Columns.Add("Store", typeof(int));
                table.Columns.Add("Good", typeof(string));
                table.Columns.Add("Amount", typeof(decimal));
                table.Columns.Add("Invoice", typeof(int));
                table.Rows.Add(1, "Tea", 3m, 10);
                table.Rows.Add(1, "Tea", 4m, 11);
                table.Rows.Add(1, "Rice", 2m, 12);
                table.Rows.Add(2, "Salt", 7m, 13);
                view.SetDataSource(table);
                form.Show();

                // The print-by-grouping dialog is modal and is opened by the click below, so the
                // handler is armed first.
                WhenShown(dialog =>
                {
                    ucSelectItemsOfSortedList picker = Find<ucSelectItemsOfSortedList>(dialog);
                    // Good goes in the grouping list and Store in the subtotal list. Total columns
                    // are keyed "Column|header-Operator": Amount is summed and Invoice is counted.
                    picker.SetLists(List("Good", "Good"), List("Store", "Store"), List("Amount|جمع-Sum", "Amount", "Invoice|تعداد-Count", "Invoice"));
                    // Builds the result into the dialog's own grid, which is read before the
                    // dialog closes. Closing the dialog lets the click that opened it return.
                    ClickBar(dialog, "cmdShwInGeid");
                    GridEX grid = Find<GridEXView>(dialog).MainGridEX;
                    shown = grid.GetRows().Select(r => string.Join(" ", r.Cells.Select(c => c.Value))).ToArray();
                    dialog.Close();
                });
                ClickBar(view, "commandPrintGrouping");
            }

            // Rows with the same Store and Good merge: Tea 3 + 4 = 7 over 2 invoices. Store 1's
            // subtotal is 7 + 2 = 9 over 3, store 2's is 7 over 1, and the grand total is 16 over
            // 4. The grand total row has its label in the first cell and an empty Good cell.
            Assert.Equal(new[]
            {
                "1 Rice 2 1", "1 Tea 7 2", "1 ----- 9 3", "2 Salt 7 1", "2 ----- 7 1", "نتیجه نهائی  16 4"
            }, shown);
        }

        [Fact]
        public void PrintByGroupingRefusesSubtotalsWithoutGroupingColumns()
        {
            DataTable table = Sales();
            // Built and shown directly rather than modally, so the bar can be clicked and the call
            // returns.
            using (frmPrintByGrouping form = new frmPrintByGrouping(table, "RefuseTest"))
            {
                form.Show();
                // A subtotal column is given with no grouping column.
                Find<ucSelectItemsOfSortedList>(form).SetLists(null, List("Customer", "Customer"), null);
                // The refusal shows a message box, which is answered with OK.
                ModalDialog.PressWhenShown(DialogResult.OK);
                ClickBar(form, "cmdShwInGeid");
                // The result grid is never bound.
                Assert.Null(Find<GridEXView>(form).MainGridEX.DataSource);
            }
        }

        [Fact]
        public void PickingATotalColumnAsksItsHeaderAndOperatorAndPuttingItBackReturnsTheColumn()
        {
            using (Form form = new Form())
            {
                ucSelectItemsOfSortedList picker = new ucSelectItemsOfSortedList { Dock = DockStyle.Fill };
                form.Controls.Add(picker);
                form.Show();
                // Keys are the shown captions; values are the column names.
                picker.DataSource = List("Price", "UnitPrice", "Name", "GoodName");
                Find<ListBox>(picker, "lstColumns").SelectedItem = "Price";
                // Adding a column to the totals list opens a modal dialog asking for its header
                // text and operator.
                WhenShown(dialog =>
                {
                    Find<TextBox>(dialog, "txtColumnHeaderText").Text = "تعداد فروش";
                    Find<RadioButton>(dialog, "rdbCount").Checked = true;
                    Find<Janus.Windows.EditControls.UIButton>(dialog, "btnOK").PerformClick();
                });
                Find<Janus.Windows.EditControls.UIButton>(picker, "btnAddLstOtherSelect").PerformClick();

                string key = picker.SelectedOtherListItems.Keys.Single();
                // The key is built as caption|header-operator, and its value stays the column
                // name.
                Assert.Equal("Price|تعداد فروش-Count", key);
                Assert.Equal("UnitPrice", picker.SelectedOtherListItems[key]);
                // GetColumnHeaderText reads the header back out of such a key.
                Assert.Equal("تعداد فروش", frmSelectOperatorType.GetColumnHeaderText(key));
                // A picked column leaves the list it came from.
                Assert.False(picker.DataSource.ContainsKey("Price"));

                Find<ListBox>(picker, "lstOtherSelect").SelectedItem = key;
                // Removing it puts the caption and column name back and empties the totals list.
                Find<Janus.Windows.EditControls.UIButton>(picker, "btnRemoveLstOtherSelect").PerformClick();
                Assert.Equal("UnitPrice", picker.DataSource["Price"]);
                Assert.Equal(0, picker.SelectedOtherListItems.Count);
            }
        }

        [Fact]
        public void ExportKeepsTheDataOfAGridBoundToAListOrABindingSource()
        {
            // Two kinds of source, neither of them a DataTable: a BindingSource over a table, and
            // a plain list of anonymous objects holding only Customer.
            foreach (object source in new object[] { new BindingSource { DataSource = Sales() }, Sales().Rows.Cast<DataRow>().Select(r => new { Customer = (string)r["Customer"] }).ToList() })
            {
                using (Form form = new Form())
                {
                    GridEX grid = new GridEX { Dock = DockStyle.Fill };
                    form.Controls.Add(grid);
                    grid.SetDataBinding(source, "");
                    grid.RetrieveStructure();
                    form.Show();

                    // The export opens a modal dialog, which is answered with Cancel.
                    ModalDialog.PressWhenShown(DialogResult.Cancel);
                    Global.export2xls("Sales", grid);
                    // After the export, the grid is still bound to the same object and keeps its
                    // three records.
                    Assert.Same(source, grid.DataSource);
                    Assert.Equal(3, grid.RecordCount);
                }
            }
        }

        /// <summary>A picker list of key and value pairs.</summary>
        private static MyList<string, object> List(params string[] pairs)
        {
            MyList<string, object> list = new MyList<string, object>();
            // Arguments are read two at a time, key then value. An odd count leaves pairs[i + 1]
            // out of range and throws.
            for (int i = 0; i < pairs.Length; i += 2) list.Add(pairs[i], pairs[i + 1]);
            return list;
        }
    }
}
