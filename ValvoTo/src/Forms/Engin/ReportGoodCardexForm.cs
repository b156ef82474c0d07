/*
 * Builds a stock card report for one good or several. For each selected good it runs the
 * GoodCardexReport stored procedure, adds a running Enter-minus-Exit balance to every movement row
 * and binds the merged rows to a GridEX view. A single selection (from the Guid constructor or the
 * GoodSelected event) and a multi selection (GoodsSelected) both end in ShowReport, which reads
 * the shared fields _selectedGoodID and _dtSelectedGoods, so each handler sets those fields before
 * calling it. Double-clicking a movement opens the good's edit form. The DeleteDoc link deletes
 * the row's document through one of two stored procedures and then calls
 * toolbar1.RaiseRefreshEvent. A static field holds one shared form, which Constructor returns and
 * OnClosed clears.
 */
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using MyMessageBoxNamespace;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// The form keeps only two pieces of selection state between runs. ShowReport builds a new
    /// DataSet and new movement tables on every run.
    /// </summary>
    public class ReportGoodCardexForm : ValvoTo.Forms.Global.ForInheritForm
    {
        #region دیتاممبرها

        /// <summary>
        /// Shared instance for Constructor(). It is null until the first call and null again after
        /// that instance closes. Because it is static, there is one per process, not one per
        /// caller.
        /// </summary>
        private static ReportGoodCardexForm _reportGoodCardexFormInstance;

        /// <summary>
        /// Guid.Empty means no single good is selected.
        /// </summary>
        private System.Guid _selectedGoodID = System.Guid.Empty;

        /// <summary>
        /// Holds rows with a GoodID column, one per good in the report. It also becomes Table1 of
        /// the report's DataSet.
        /// </summary>
        private DataTable _dtSelectedGoods;

        #endregion

        #region مقادیر اولیه و سازنده ها

        /// <summary>
        /// Used by Constructor(). The form starts with no good selected, so it shows the designer
        /// defaults, a "---" unit and a blue "0" total, until a selection event arrives.
        /// </summary>
        public ReportGoodCardexForm()
        {
            this.InitializeComponent();
            // Repeats the designer value of ShowGoodsList once InitializeComponent has run.
            goodTextBoxUserControl1.ShowGoodsList = false;
        }

        /// <summary>
        /// Returns the one shared instance, creating it on first use and only activating it
        /// afterwards. OnClosed clears the field so the next call makes a new form.
        /// </summary>
        public static ReportGoodCardexForm Constructor()
        {
            // A first call, or the first call after the shared form closed, builds a new form.
            // This method neither shows the form nor sets its parent. Showing it is left to the
            // caller.
            if (_reportGoodCardexFormInstance == null)
            {
                _reportGoodCardexFormInstance = new ReportGoodCardexForm();
            }
            else
            {
                // An existing form is brought to the front instead of being rebuilt, so its
                // current selection, total and grid stay as they were.
                _reportGoodCardexFormInstance.Activate();
            }
            return _reportGoodCardexFormInstance;
        }

        /// <summary>
        /// Forms from this overload are not stored in _reportGoodCardexFormInstance, so
        /// Constructor() neither returns nor activates them.
        /// </summary>
        public ReportGoodCardexForm(System.Guid selectedGoodID)
        {
            // Same setup as the parameterless constructor, followed by seeding the selector with
            // the given good.
            this.InitializeComponent();
            goodTextBoxUserControl1.ShowGoodsList = false;
            // Must run after InitializeComponent, since the selector control is created there.
            goodTextBoxUserControl1.OnGoodSelected(Good.Load(selectedGoodID));
            // Assigned after OnGoodSelected, so the field holds the passed ID when the constructor
            // returns, whatever the selector call did with the field.
            _selectedGoodID = selectedGoodID;
        }

        /// <summary>
        /// Load runs once per form, so each grid handler is attached once. Both handlers go on
        /// MainGridEX, the grid inside the extended view.
        /// </summary>
        private void ReportGoodCardexForm_Load(object sender, EventArgs e)
        {
            extendedGridEXView1.MainGridEX.RowDoubleClick += MainGridEX_RowDoubleClick;
            extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
        }

        #endregion

        #region رویدادها

        /// <summary>
        /// Opens the edit form for the current row's good. Only record rows in a table with a
        /// GoodID column qualify, which covers both the flat and the nested rows. Errors are
        /// swallowed, and the report is not rebuilt after the form closes.
        /// </summary>
        private void MainGridEX_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                //----
                if (extendedGridEXView1.CurrentRow != null &&
                    extendedGridEXView1.CurrentRow.RowType == RowType.Record &&
                    extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    // The cell value is cast directly to Guid. A DBNull or non-Guid value throws
                    // here, the catch swallows it, and no form opens.
                    UpdateGoodForm updateGoodForm = new UpdateGoodForm(Good.Load((System.Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), false);
                    // ShowDialog blocks until the edit form closes. A form shown modally is not
                    // disposed when it closes, so the next line disposes it.
                    updateGoodForm.ShowDialog();
                    updateGoodForm.Dispose();
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Acts on extendedGridEXView1.CurrentRow, not on e, so the row that is current when the
        /// link fires is the one whose document is deleted. Clicks on any other link column do
        /// nothing.
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            try
            {
                //---
                if (e.Column.Key == "DeleteDoc")
                {
                    //---
                    if (MyMessageBox.Show("از حذف سند اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        //---
                        Guid collectionOperation;
                        // The row's DocType chooses the procedure. "Enter" rows go to
                        // DeleteStoreEnterDoc and "Exit" rows go to DeleteStoreExitDoc. Any other
                        // value deletes nothing, but the refresh still runs.
                        Guid.TryParse(extendedGridEXView1.CurrentRow.Cells["DetailID"].Value.ToString(), out collectionOperation);
                        //---
                        SqlConnection thisConnection = new SqlConnection(DataBaseClass.ConnectionString);
                        //---
                        if (extendedGridEXView1.CurrentRow.Cells["DocType"].Value.ToString() == "Enter")
                        {
                            //---
                            SqlCommand _command = new SqlCommand(@"EXEC DeleteStoreEnterDoc @EnterDetailDocID = @DetailDocID", thisConnection);
                            // The ID is sent as its string text, so AddWithValue types the
                            // parameter as nvarchar. The server converts it to whatever type the
                            // procedure declares. If DetailID did not parse, Guid.Empty's text is
                            // sent.
                            _command.Parameters.AddWithValue("@DetailDocID", collectionOperation.ToString());
                            // The open and close checks let one connection object serve both
                            // DocType branches. For a given row at most one branch runs, because
                            // DocType cannot equal both "Enter" and "Exit".
                            if (thisConnection.State != ConnectionState.Open)
                            {
                                thisConnection.Open();
                            }
                            // The affected-row count is not read, so a document that no longer
                            // exists still leads to the refresh below.
                            _command.ExecuteNonQuery();
                            // The connection is closed right after the command, so it is not held
                            // open while the refresh runs.
                            if (thisConnection.State != ConnectionState.Closed)
                            {
                                thisConnection.Close();
                            }
                        }
                        //---
                        if (extendedGridEXView1.CurrentRow.Cells["DocType"].Value.ToString() == "Exit")
                        {
                            //---
                            SqlCommand _command = new SqlCommand(@"EXEC DeleteStoreExitDoc @ExitDetailDocID = @DetailDocID", thisConnection);
                            // Mirror of the Enter branch. The same DetailID value is bound, but it
                            // goes to the exit procedure's own parameter name.
                            _command.Parameters.AddWithValue("@DetailDocID", collectionOperation.ToString());
                            if (thisConnection.State != ConnectionState.Open)
                            {
                                thisConnection.Open();
                            }
                            _command.ExecuteNonQuery();
                            if (thisConnection.State != ConnectionState.Closed)
                            {
                                thisConnection.Close();
                            }
                        }
                        //---
                        toolbar1.RaiseRefreshEvent();
                    }
                }
                //---
            }
            catch (Exception ex)
            {
                // When the delete fails, the error is logged and the refresh is skipped, so the
                // grid keeps showing the row.
                LogExceptions.LogThis("ReportGoodCardexForm", "MainGridEX_LinkClicked", ex, true);
            }
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // No report is built here directly. ShowReport runs from the GoodSelected and
            // GoodsSelected handlers.
            goodTextBoxUserControl1.LoadGood();
        }

        /// <summary>
        /// Close runs OnClosed, which releases the shared instance when this form is the one
        /// Constructor handed out.
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Receives a single selection from the selector. A null good puts the form back in its
        /// empty state instead of running a report.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            // The foreground is reset to white here. ShowReport sets the background from the sign
            // of the total.
            lblRemainder.ForeColor = Color.White;
            // A single selection discards any earlier multi-good table, so ShowReport builds a
            // fresh one-row table from _selectedGoodID.
            _dtSelectedGoods = null;
            if (good != null)
            {
                // Stored before ShowReport runs, because ShowReport takes the good only from this
                // field once _dtSelectedGoods has been cleared above.
                _selectedGoodID = good.GoodID;
                //----
                if (good.MainUnit != null && good.MainUnit.ObjectValue != null)
                {
                    // The label shows the main unit's GoodName, read through MainUnit.ObjectValue.
                    // If either is null, the else branch shows "---".
                    lblMainUnit.Text = good.MainUnit.ObjectValue.GoodName;
                }
                else
                {
                    lblMainUnit.Text = "---";
                }
                //----
                ShowReport();
            }
            else
            {
                // With no good, the form returns to its empty state: a blue zero total and no grid
                // data.
                _selectedGoodID = System.Guid.Empty;
                lblMainUnit.Text = "---";
                lblRemainder.Text = "0";
                lblRemainder.BackColor = Color.Blue;
                extendedGridEXView1.MainGridEX.DataSource = null;
            }
        }

        /// <summary>
        /// Receives a multi selection as a DataTable. In the nested layout its GoodID column feeds
        /// the relation and its GoodName column becomes the visible root column.
        /// </summary>
        private void goodTextBoxUserControl1_GoodsSelected(DataTable dt)
        {
            // Clearing the single ID first makes ShowReport use only the passed table. A null or
            // empty table just clears the grid and the total.
            _selectedGoodID = System.Guid.Empty;
            _dtSelectedGoods = null;
            // These resets run even when a valid table follows. ShowReport then writes the total,
            // but lblMainUnit stays "---", because a multi selection has no single unit to show.
            lblMainUnit.Text = "---";
            lblRemainder.Text = "0";
            lblRemainder.BackColor = Color.Blue;
            //----
            if (dt != null && dt.Rows.Count > 0)
            {
                // The caller's table is stored as it is, without a copy. ShowReport renames it to
                // Table1 and adds it to a DataSet, so the caller's table object changes along with
                // it.
                _dtSelectedGoods = dt;
                ShowReport();
            }
            else
            {
                // With an empty selection the grid keeps no data from the earlier report.
                extendedGridEXView1.MainGridEX.DataSource = null;
            }
        }

        /// <summary>
        /// Opens the help form without a dialog and keeps no reference to it, so every click opens
        /// another help window.
        /// </summary>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            ValvoTo.Forms.Help.KardeksReportHelpForm helpForm = new ValvoTo.Forms.Help.KardeksReportHelpForm();
            helpForm.Show();
        }

        #endregion

        #region متدها

        /// <summary>
        /// Builds Table1 (the selected goods) and Table2 (all movements, merged per good), sets the
        /// header total, binds the grid and lays out the columns. Returns without touching the grid
        /// when the permission check fails. Exceptions are logged.
        /// </summary>
        private void ShowReport()
        {
            // Everything below, including the permission prompt, the SQL calls and the binding,
            // runs inside this try. When the permission check fails, the method returns before
            // reaching the selection check, so toolbar1.Mode is not reset on that path.
            try
            {
                //----
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodCardexReport,
                                                                  UserAllowsEnum.AllowSelect,
                                                                  "گزارش کاردکس کالا", true))
                {
                    //----
                    return;
                }
                // Precondition: either a single good ID or a selection table with rows. With
                // neither, an error message is shown and nothing is queried.
                if (_selectedGoodID == System.Guid.Empty)
                {
                    if (_dtSelectedGoods == null || _dtSelectedGoods.Rows.Count == 0)
                    {
                        if (_selectedGoodID == System.Guid.Empty)
                        {
                            MyMessageBox.Show("لطفا کالای مورد نظر را انتخاب نمایید", "خطا",
                                    MyMessageBoxIcon.Error);
                            //----
                            toolbar1.Mode = ToolbarMode.None;
                            // Returning here leaves the grid and labels as the calling handler set
                            // them. Only the toolbar mode is changed.
                            return;
                        }
                    }
                }
                //---
                if (_selectedGoodID != System.Guid.Empty)
                {
                    // A selection table that has rows takes precedence over _selectedGoodID.
                    if (_dtSelectedGoods == null || _dtSelectedGoods.Rows.Count == 0)
                    {
                        // A single good becomes a one-row table holding only GoodID, so both modes
                        // run through the same per-good loop and relation.
                        _dtSelectedGoods = new DataTable();
                        // Typed as Guid because a DataRelation needs parent and child columns of
                        // the same DataType. Table2.GoodID must also hold Guid values, or adding
                        // the relation throws.
                        _dtSelectedGoods.Columns.Add("GoodID", typeof(System.Guid));
                        //---
                        DataRow newRow = _dtSelectedGoods.NewRow();
                        // For example, selecting a single good yields a table with one row, so the
                        // flat single-good binding below is chosen.
                        newRow["GoodID"] = _selectedGoodID;
                        //----
                        _dtSelectedGoods.Rows.Add(newRow);
                    }
                }
                //----
                DataSet dataSet = new DataSet();
                if (_dtSelectedGoods != null)
                {
                    _dtSelectedGoods.TableName = "Table1";
                    // The table is named "Table1" because the relation and the multi-good
                    // SetDataSource look it up by that name. Tables.Add makes this DataSet the
                    // table's owner, and a DataTable already owned by another DataSet cannot be
                    // added.
                    dataSet.Tables.Add(_dtSelectedGoods);
                    //---
                    //---
                    DataTable dtSecond = new DataTable("Table2");
                    //---
                    Double sumRemainder = 0;
                    //---
                    for (int i = 0; i < _dtSelectedGoods.Rows.Count; i++)
                    {
                        //---
                        SqlConnection thisConnection = new SqlConnection(DataBaseClass.ConnectionString);
                        //---
                        SqlCommand myCommand = new SqlCommand()
                        {
                            CommandTimeout = 999999999,
                            Connection = thisConnection,
                            CommandType = CommandType.StoredProcedure,
                            CommandText = "[dbo].[GoodCardexReport]",
                            Parameters =
                                {
                                    new SqlParameter("SelectedGoodID", _dtSelectedGoods.Rows[i]["GoodID"]),
                                }
                        };
                        //----
                        SqlParameter sParameter = myCommand.Parameters.Add("Remainder", SqlDbType.NVarChar, 100);
                        // NVarChar output parameters need a size, here 100. The value arrives as
                        // text and is parsed below.
                        sParameter.Direction = ParameterDirection.Output;
                        //---
                        SqlDataAdapter adapter = new SqlDataAdapter(myCommand);
                        // Fill opens the closed connection itself and closes it again when done,
                        // which is why this loop never calls Open. Each good gets its own
                        // connection and command.
                        DataTable dtFirst = new DataTable();
                        // Each result row must carry a GoodID column. The merged Table2 is related
                        // to Table1 through it, and without it the relation cannot be built.
                        adapter.Fill(dtFirst);
                        //---
                        if (sParameter.Value != null)
                        {
                            Double goodRemainder;
                            // The output parameter is read only after Fill, because SqlClient sets
                            // output values once the reader is closed. DBNull or unparsable text
                            // leaves goodRemainder at 0, so that good adds nothing to the header
                            // total.
                            Double.TryParse(sParameter.Value.ToString(), out goodRemainder);
                            // The header total sums the procedure's Remainder outputs. It is
                            // computed separately from the Reminder column filled below.
                            sumRemainder += goodRemainder;
                        }
                        //---

                        ValvoTo.Classes.Global.ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtFirst);

                        // Copies the global date-time display and printer choice into the grid
                        // view before binding, so both the shown and the printed report follow
                        // them.
                        extendedGridEXView1.ShowTimeInDateTimeColumns = ValvoTo.Classes.Global.GlobalSettingsClass.ShowDateAndTime;
                        // Printing sends the report to this printer.
                        extendedGridEXView1.PrinterSetting.PrinterName = ValvoTo.Classes.Global.GlobalSettingsClass.SelectedPrinter;
                        // Both columns are added without a type, so they are string columns. The
                        // decimal running balance is stored as its text, and DeleteDoc holds the
                        // link caption.
                        dtFirst.Columns.Add("Reminder");
                        dtFirst.Columns.Add("DeleteDoc");
                        //---
                        Decimal runningBalance = 0;
                        for (int j = 0; j < dtFirst.Rows.Count; j++)
                        {
                            //---
                            decimal enterValue;
                            // Reading through ToString and TryParse works whatever numeric type
                            // the column has after the conversion above. For example, Enter 12.5
                            // with an empty Exit adds 12.5 to the balance.
                            Decimal.TryParse(dtFirst.Rows[j]["Enter"].ToString(), out enterValue);
                            //----
                            decimal exitValue;
                            Decimal.TryParse(dtFirst.Rows[j]["Exit"].ToString(), out exitValue);
                            //---
                            runningBalance = runningBalance + enterValue - exitValue;
                            // Running balance per good. runningBalance starts at 0 for each good and
                            // adds Enter minus Exit row by row, in the order the procedure returns
                            // the rows. For example, Enter 10 gives 10, then Exit 3 gives 7, then
                            // Enter 5 gives 12. A blank or DBNull Enter or Exit fails TryParse and
                            // counts as 0.
                            dtFirst.Rows[j]["Reminder"] = runningBalance;
                            // Every row gets the same link text. Which document a click deletes is
                            // decided later, from that row's DetailID and DocType.
                            dtFirst.Rows[j]["DeleteDoc"] = "حذف سند";
                        }
                        //---
                        dtSecond.Merge(dtFirst);
                        //---
                        //---
                    }
                    //---
                    if (sumRemainder != 0)
                    {
                        // Whole numbers use "#,#" and fractional ones use "#,#.000", so 1234 shows
                        // "1,234" and 1234.5 shows "1,234.500". Zero never gets here, because
                        // "#,#" would render it as an empty string.
                        if (sumRemainder.ToString().IndexOf(".") == -1)
                        {
                            // For example, a total of 1234567 passes the "." test and shows as
                            // "1,234,567".
                            lblRemainder.Text = String.Format("{0:#,#}", sumRemainder);
                        }
                        else
                        {
                            lblRemainder.Text = String.Format("{0:#,#.000}", sumRemainder);
                        }
                        //---
                        if (sumRemainder < 0)
                        {
                            // The minus sign moves to the end for the right-to-left label, so
                            // -1,234 becomes "1,234-".
                            lblRemainder.Text = lblRemainder.Text.Replace("-", "") + "-";
                            // The red background together with the trailing minus marks a negative
                            // total. For example, -7 shows as "7-" on red.
                            lblRemainder.BackColor = Color.Red;
                        }
                        // A positive total turns green. A total of exactly zero never reaches this
                        // block and ends in the blue else branch.
                        if (sumRemainder > 0)
                        {
                            lblRemainder.BackColor = Color.Green;
                        }
                        //---
                        if (lblRemainder.Text.StartsWith("."))
                        {
                            // "#,#.000" drops the leading zero, so 0.5 formats as ".500", and -0.5
                            // becomes ".500-" after the sign move. This check runs after that move
                            // so the results are "0.500" and "0.500-".
                            lblRemainder.Text = "0" + lblRemainder.Text;
                        }
                    }
                    else
                    {
                        // A zero total shows "0" on blue, the same state the selection handlers
                        // set when nothing is selected.
                        lblRemainder.Text = "0";
                        lblRemainder.BackColor = Color.Blue;
                    }
                    //---
                    dataSet.Tables.Add(dtSecond);
                    //---
                    DataRelation dataRelation = new DataRelation("dr1",
                        dataSet.Tables["Table1"].Columns["GoodID"], dataSet.Tables["Table2"].Columns["GoodID"]);
                    //--- Add the relation to the DataSet.
                    dataSet.Relations.Add(dataRelation);
                    //----
                    int numberSelect = 0;
                    // Relations.Add above creates, by default, a unique constraint on
                    // Table1.GoodID and a foreign key on Table2.GoodID. A duplicate selected good,
                    // or a result row whose GoodID is not in Table1, throws before binding and
                    // ends in the catch. One good binds Table2 flat. Several goods bind Table1 as
                    // the root, with Table2 rows nested under each good through dr1.
                    if (_dtSelectedGoods.Rows.Count == 1)
                    {
                        // Tables[1] is Table2, since Table1 was added first.
                        extendedGridEXView1.SetDataSource(dataSet.Tables[1], true);
                        // numberSelect records which binding ran, so the matching layout block
                        // below styles either the flat root table or the root table plus its child
                        // table.
                        numberSelect = 1;
                    }
                    else
                    {
                        // Table1 is the root and dr1 is the path to each good's movement rows.
                        // Every root row is one selected good.
                        extendedGridEXView1.SetDataSource(dataSet, "Table1", "dr1", true);
                        // This value selects the nested layout block further down, which also
                        // autosizes the columns.
                        numberSelect = 2;
                    }
                    //----
                    if (numberSelect == 1)
                    {
                        //---
                        if (!extendedGridEXView1.LayoutIsSet)
                        {
                            // Reached only when the view reports no layout set, so an existing
                            // layout is kept as it is. The RootTable check keeps the column loop
                            // from running on a grid without a root table.
                            if (extendedGridEXView1.MainGridEX.RootTable != null)
                            {
                                // Each column is styled by its type or key. One column can match
                                // several tests, and all they set is alignment and format, so
                                // their order does not matter.
                                foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                                {
                                    // int and long columns are centered and, except
                                    // SequenceDocNumber, formatted with group separators. For
                                    // example, 1234567 shows as "1,234,567".
                                    if (column.Type == typeof(long) || column.Type == typeof(int))
                                    {
                                        column.TextAlignment = TextAlignment.Center;
                                        // SequenceDocNumber is kept out of the "#,#" format so a
                                        // document number prints without group separators. That
                                        // format also shows 0 as blank.
                                        if (column.Key != "SequenceDocNumber")
                                        {
                                            column.FormatMode = FormatMode.UseStringFormat;
                                            column.FormatString = "{0:#,#}";
                                        }
                                    }
                                    //----
                                    if (column.Key == "Reminder")
                                    {
                                        // Reminder was added without a type, so it holds text. It
                                        // is centered by its key, because no type test would match
                                        // it.
                                        column.TextAlignment = TextAlignment.Center;
                                    }
                                    //----
                                    if (column.Type == typeof(decimal) || column.Key == "Enter" || column.Key == "Exit")
                                    {
                                        // Enter and Exit are centered by key, whatever numeric
                                        // type they arrive with. Any other decimal column is
                                        // centered by type.
                                        column.TextAlignment = TextAlignment.Center;
                                    }
                                    // Every column is hidden first, and only the keys listed below
                                    // are shown again, in that order. A new column from the
                                    // procedure stays hidden until it is added to the list.
                                    column.Visible = false;
                                }
                                //----
                                int position = 0;
                                // Each block below follows one pattern. If the column exists, it
                                // gets a caption, the next position and visibility. A column
                                // missing from the procedure output is skipped without using a
                                // position, and the columns after it take its place.
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"] != null)
                                {
                                    // This caption differs from the one the nested layout gives
                                    // SequenceDocNumber in the child table.
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Caption = "شماره سند انبار";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["SequenceDocNumber"].Visible = true;
                                    // position counts only the columns actually shown, which gives
                                    // a gapless order starting at 0.
                                    position++;
                                }
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"].Caption = "تاریخ";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["EnterDate"].Visible = true;
                                    position++;
                                }
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Description"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Caption = "نوع عملیات";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Description"].Visible = true;
                                    position++;
                                }
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Enter"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Enter"].Caption = "وارده";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Enter"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Enter"].Visible = true;
                                    position++;
                                }
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Exit"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Exit"].Caption = "صادره";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Exit"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Exit"].Visible = true;
                                    position++;
                                }
                                // UnitPrice is shown only in the flat single-good layout. The
                                // child-table list in the nested layout has no UnitPrice block, so
                                // there it stays hidden.
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Caption = "قیمت واحد";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["UnitPrice"].Visible = true;
                                    position++;
                                }
                                // Shows the per-row running balance text built in the loop above,
                                // which is not the header total.
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"].Caption = "مانده";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["Reminder"].Visible = true;
                                    position++;
                                }
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["CS"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["CS"].Caption = "طرف حساب";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["CS"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["CS"].Visible = true;
                                    position++;
                                }
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Caption = "انبار";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["StoreName"].Visible = true;
                                    position++;
                                }
                                // UserName is the last column shown for a non-admin user, because
                                // the delete link after it needs the admin check.
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Caption = "کاربر";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Visible = true;
                                    position++;
                                }
                                // The delete link column is shown only when the current user is
                                // BaseObjects.AdminUserID. For any other user it stays hidden by
                                // the loop above.
                                if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID && extendedGridEXView1.MainGridEX.RootTable.Columns["DeleteDoc"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["DeleteDoc"].Caption = "حذف سند";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["DeleteDoc"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["DeleteDoc"].Visible = true;
                                    // As a link column, its clicks raise LinkClicked, which acts
                                    // on the key "DeleteDoc".
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["DeleteDoc"].ColumnType = ColumnType.Link;
                                    position++;
                                }
                                //---
                                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                                // Switches off fit-to-width and then sizes each column once, to
                                // its displayed cells and header. This runs only inside the
                                // LayoutIsSet check, unlike the nested layout.
                                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                                extendedGridEXView1.MainGridEX.AutoSizeColumns();
                                //---
                            }
                        }
                    }
                    // Nested layout: styles the root table of selected goods first, then the
                    // movement table nested under it.
                    if (numberSelect == 2)
                    {
                        //---
                        if (!extendedGridEXView1.LayoutIsSet)
                        {
                            // The same RootTable guard as in the flat layout. Without a root
                            // table, neither the root nor the child columns are styled.
                            if (extendedGridEXView1.MainGridEX.RootTable != null)
                            {
                                foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                                {
                                    // The root columns come from the caller's selection table, so
                                    // which of them are int or long, and so formatted, depends on
                                    // that table.
                                    if (column.Type == typeof(long) || column.Type == typeof(int))
                                    {
                                        column.FormatMode = FormatMode.UseStringFormat;
                                        column.TextAlignment = TextAlignment.Center;
                                        column.FormatString = "{0:#,#}";
                                    }
                                    column.Visible = false;
                                }
                                //-------
                                int position = 0;
                                // In multi-good mode the root rows come from the caller's table,
                                // so only its GoodName column is shown. The one-row table built
                                // for a single good never reaches this branch, because one row
                                // selects the flat layout.
                                if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                                {
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = position;
                                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                                    // Only GoodName is placed in the root table, at position 0.
                                    // Every other root column, GoodID included, stays hidden by
                                    // the loop above.
                                    position++;
                                }
                                // ChildTables[0] is Table2, nested through dr1. Its columns get
                                // the same hide-then-show treatment as the single-good layout.
                                if (extendedGridEXView1.MainGridEX.RootTable.ChildTables.Count > 0)
                                {
                                    //---

                                    foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns)
                                    {
                                        if (column.Type == typeof(long) || column.Type == typeof(int))
                                        {
                                            // SequenceDocNumber is not excluded here, unlike in
                                            // the flat layout, so in nested rows an int or long
                                            // document number shows with group separators and a
                                            // zero shows blank.
                                            column.FormatMode = FormatMode.UseStringFormat;
                                            column.TextAlignment = TextAlignment.Center;
                                            column.FormatString = "{0:#,#}";
                                        }
                                        //----
                                        if (column.Key == "Reminder")
                                        {
                                            column.TextAlignment = TextAlignment.Center;
                                        }
                                        //----
                                        if (column.Type == typeof(decimal) || column.Key == "Enter" || column.Key == "Exit")
                                        {
                                            column.TextAlignment = TextAlignment.Center;
                                        }
                                        column.Visible = false;
                                    }
                                    //----
                                    position = 0;
                                    // position restarts at 0 because the child table orders its
                                    // columns on its own. The caption-and-position pattern matches
                                    // the flat layout, except that there is no UnitPrice.
                                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["SequenceDocNumber"] != null)
                                    {
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["SequenceDocNumber"].Caption = "شماره سند";
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["SequenceDocNumber"].Position = position;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["SequenceDocNumber"].Visible = true;
                                        position++;
                                    }
                                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["EnterDate"] != null)
                                    {
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["EnterDate"].Caption = "تاریخ";
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["EnterDate"].Position = position;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["EnterDate"].Visible = true;
                                        position++;
                                    }
                                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Description"] != null)
                                    {
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Description"].Caption = "نوع عملیات";
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Description"].Position = position;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Description"].Visible = true;
                                        position++;
                                    }
                                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Enter"] != null)
                                    {
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Enter"].Caption = "وارده";
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Enter"].Position = position;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Enter"].Visible = true;
                                        position++;
                                    }
                                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Exit"] != null)
                                    {
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Exit"].Caption = "صادره";
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Exit"].Position = position;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Exit"].Visible = true;
                                        position++;
                                    }
                                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Reminder"] != null)
                                    {
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Reminder"].Caption = "مانده";
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Reminder"].Position = position;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["Reminder"].Visible = true;
                                        position++;
                                    }
                                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["CS"] != null)
                                    {
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["CS"].Caption = "طرف حساب";
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["CS"].Position = position;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["CS"].Visible = true;
                                        position++;
                                    }
                                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["StoreName"] != null)
                                    {
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["StoreName"].Caption = "انبار";
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["StoreName"].Position = position;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["StoreName"].Visible = true;
                                        position++;
                                    }
                                    if (extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["UserName"] != null)
                                    {
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["UserName"].Caption = "کاربر";
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["UserName"].Position = position;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["UserName"].Visible = true;
                                        position++;
                                    }
                                    // The same admin-only rule as the flat layout. For any other
                                    // user the delete link stays hidden in the nested rows as
                                    // well.
                                    if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID && extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["DeleteDoc"] != null)
                                    {
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["DeleteDoc"].Caption = "حذف سند";
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["DeleteDoc"].Position = position;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["DeleteDoc"].Visible = true;
                                        extendedGridEXView1.MainGridEX.RootTable.ChildTables[0].Columns["DeleteDoc"].ColumnType = ColumnType.Link;
                                        position++;
                                    }
                                }
                                //-------
                            }
                        }
                        // This autosize sits outside the LayoutIsSet check, so in multi-good mode
                        // it runs even when the view already had a layout.
                        extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                        extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                        extendedGridEXView1.MainGridEX.AutoSizeColumns();
                    }
                }
                //-----
                toolbar1.Mode = ToolbarMode.None;
            }
            catch (Exception ex)
            {
                // Errors from the permission check, the SQL calls, the relation or the binding all
                // end here. The log entry names RefreshButton as the method, not ShowReport.
                LogExceptions.LogThis("ReportGoodCardexForm", "RefreshButton", ex, true);
            }
        }

        #endregion

        /// <summary>
        /// Forms made with the Guid overload never equal the shared field, so they go straight to
        /// base.OnClosed.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // When this form is the shared instance, disposes it and clears the field, so
            // Constructor() creates a fresh form after a close.
            if (_reportGoodCardexFormInstance == this)
            {
                // Dispose(true) reaches the override below, which releases the designer components
                // before the base form.
                _reportGoodCardexFormInstance.Dispose(true);
                _reportGoodCardexFormInstance = null;
            }
            // base.OnClosed raises the Closed event for any subscribers after the shared field has
            // been cleared.
            base.OnClosed(e);
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose (disposing true), then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Auto Generated Code

        /// <summary>
        /// Container disposed in Dispose(bool) when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The report grid. ShowReport binds it and lays out its columns, and the double-click and
        /// link handlers read its CurrentRow.
        /// </summary>
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        /// <summary>
        /// Toolbar whose Refresh, Exit and Help clicks are wired in InitializeComponent. ShowReport
        /// sets its Mode back to None.
        /// </summary>
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbar1;
        /// <summary>
        /// Top panel holding the unit label, the total label and the caption beside the total.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Fill panel that hosts the grid below the top panel.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Good selector. Its GoodSelected and GoodsSelected events feed the two selection handlers
        /// that drive ShowReport.
        /// </summary>
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        /// <summary>
        /// Shows the selected good's main unit name, or "---" when there is none or several goods
        /// are selected.
        /// </summary>
        private System.Windows.Forms.Label lblMainUnit;
        /// <summary>
        /// Shows the formatted total. Its background is blue for zero, green for positive and red
        /// for negative.
        /// </summary>
        private System.Windows.Forms.Label lblRemainder;
        /// <summary>
        /// Fixed caption shown beside lblRemainder.
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Builds the controls and wires the toolbar, selector and Load events. The grid has
        /// editing and deleting turned off, so rows leave it only through the DeleteDoc link. The
        /// selector is not docked. It is placed at (210, 59) over panel1's area, and because it is
        /// added to Controls first it is drawn in front of that panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportGoodCardexForm));
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMainUnit = new System.Windows.Forms.Label();
            this.lblRemainder = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Group;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 0);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(793, 284);
            this.extendedGridEXView1.TabIndex = 0;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;

            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(793, 37);
            this.toolbar1.TabIndex = 2;
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);

            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMainUnit);
            this.panel1.Controls.Add(this.lblRemainder);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(793, 133);
            this.panel1.TabIndex = 3;
            // 
            // lblMainUnit
            // 
            this.lblMainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMainUnit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblMainUnit.Location = new System.Drawing.Point(12, 104);
            this.lblMainUnit.Name = "lblMainUnit";
            this.lblMainUnit.Size = new System.Drawing.Size(601, 17);
            this.lblMainUnit.TabIndex = 2;
            this.lblMainUnit.Text = "---";
            // 
            // lblRemainder
            // 
            this.lblRemainder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainder.BackColor = System.Drawing.Color.Blue;
            this.lblRemainder.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblRemainder.ForeColor = System.Drawing.Color.White;
            this.lblRemainder.Location = new System.Drawing.Point(619, 104);
            this.lblRemainder.Name = "lblRemainder";
            this.lblRemainder.Size = new System.Drawing.Size(116, 17);
            this.lblRemainder.TabIndex = 1;
            this.lblRemainder.Text = "0";
            this.lblRemainder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(738, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "مانده:";
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(210, 59);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = false;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(571, 76);
            this.goodTextBoxUserControl1.TabIndex = 0;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            this.goodTextBoxUserControl1.GoodsSelected += new ValvoTo.UserControls.Global.GoodsSelectedEventHandler(this.goodTextBoxUserControl1_GoodsSelected);

            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.extendedGridEXView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 170);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(793, 284);
            this.panel2.TabIndex = 4;
            // 
            // ReportGoodCardexForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 454);
            this.Controls.Add(this.goodTextBoxUserControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "ReportGoodCardexForm";
            this.Text = "گزارش کاردکس کالا";
            this.Load += new System.EventHandler(this.ReportGoodCardexForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
