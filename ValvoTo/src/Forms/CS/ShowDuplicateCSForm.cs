/*
 * Builds a window that finds accounts in tblCS sharing the same values in whichever fields the
 * user ticks, lists them with a tick column, and lets the user edit, delete or merge them.
 * btnShow_Click builds and runs the duplicate query, removes the built-in accounts, adds the
 * Select column and binds the result to the grid. btnEdit_Click and btnDelete_Click act on the row
 * HeaderID resolves from the grid's current row. btnMerg_Click instead reads the ticked rows and
 * merges them into one chosen account through MergCS, locally and, when reachable, on the central
 * server. Each of these handlers that changes data reloads the list afterwards by clicking
 * btnShow, so any ticks are lost. The static instance field lets Constructor reuse one open window
 * until OnClosed clears it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using MyMessageBoxNamespace;
using ToolbarMode = ValvoTo.UserControls.Global.ToolbarMode;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// Only instances obtained through Constructor are tracked in the static field; calling the
    /// public constructor directly creates a form that Constructor does not know about.
    /// </summary>
    public class ShowDuplicateCSForm : ForInheritForm
    {
        /// <summary>
        /// Set by Constructor and reset to null by OnClosed; while it is non-null, Constructor
        /// returns this same object instead of building another.
        /// </summary>
        private static ShowDuplicateCSForm _showDuplicateCSFormInstance;
        private IContainer components = null;
        /// <summary>
        /// Each of these check boxes adds one bracketed tblCS column to the duplicate test in
        /// btnShow_Click; ticking several means rows must match on all of them at once.
        /// </summary>
        private UserControls.Engin.MyCheckedBoxUserControl chkName;
        /// <summary>
        /// Empty until btnShow_Click binds data. HeaderID reads its current row, and btnMerg_Click
        /// reads every row's Select cell from it.
        /// </summary>
        private ExtendedGridEXView extendedGridEXView1;
        private UserControls.Global.ToolbarUserControl toolbarUserControl1;
        private Panel panel1;
        private UserControls.Engin.MyCheckedBoxUserControl chkEmail;
        private UserControls.Engin.MyCheckedBoxUserControl chkFax;
        private UserControls.Engin.MyCheckedBoxUserControl chkCellPhone;
        private UserControls.Engin.MyCheckedBoxUserControl chkPhone2;
        private UserControls.Engin.MyCheckedBoxUserControl chkPhone1;
        private UserControls.Engin.MyCheckedBoxUserControl chkLName;
        private Label label1;
        private UserControls.Engin.MyCheckedBoxUserControl chkMelliCode;
        private UserControls.Engin.MyJanusButtonUserControl btnShow;
        private UserControls.Engin.MyJanusButtonUserControl btnMerg;
        private Panel panel2;
        /// <summary>
        /// Docked to fill panel2 under the grid and hidden at start; btnShow_Click swaps the
        /// visibility of the label and the grid depending on the select permission.
        /// </summary>
        private Label lblNotPermissionForUsers;
        private UserControls.Engin.MyJanusButtonUserControl btnDelete;
        private UserControls.Engin.MyJanusButtonUserControl btnEdit;

        #region Constructor

        /// <summary>
        /// Only the controls are built here; no query runs, so the grid stays empty until the show
        /// button is clicked.
        /// </summary>
        public ShowDuplicateCSForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is a single-instance accessor. It returns the existing form after activating it, or
        /// builds a new one. OnClosed clears the field, so the next call after closing creates a
        /// fresh form.
        /// </summary>
        public static ShowDuplicateCSForm Constructor()
        {
            // A closed form has already been disposed and its reference cleared, so this branch
            // also covers reopening after a close.
            if (_showDuplicateCSFormInstance == null)
            {
                _showDuplicateCSFormInstance = new ShowDuplicateCSForm();
            }
            else
            {
                _showDuplicateCSFormInstance.Activate();
            }
            return _showDuplicateCSFormInstance;
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Rebuilds the whole list from scratch on every click. The other handlers reuse it through
        /// PerformClick to refresh after a change, which also re-checks the permission and the
        /// ticked fields.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Without select permission on customers, the grid is hidden behind the label and
                // no query runs.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Customers).AllowSelect)
                {
                    lblNotPermissionForUsers.Visible = true;
                    extendedGridEXView1.Visible = false;
                    return;
                }
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;
                // The order of these adds sets the column order in both the GROUP BY list and the
                // join condition; the result is still sorted by LName alone.
                var arrayList = new ArrayList();
                if (chkName.Checked) arrayList.Add("[Name]");
                if (chkLName.Checked) arrayList.Add("[LName]");
                if (chkPhone1.Checked) arrayList.Add("[Phone1]");
                if (chkPhone2.Checked) arrayList.Add("[Phone2]");
                if (chkCellPhone.Checked) arrayList.Add("[CellPhone]");
                if (chkMelliCode.Checked) arrayList.Add("[MelliCode]");
                if (chkFax.Checked) arrayList.Add("[Fax]");
                if (chkEmail.Checked) arrayList.Add("[Email]");
                var selectFields = string.Empty;
                var joinCondition = string.Empty;

                // At least one field is required; with none ticked there would be nothing to group
                // or join on.
                if (arrayList.Count > 0)
                {
                    // Only the eight fixed bracketed names above can enter the SQL text; nothing
                    // the user types is concatenated into it.
                    for (var i = 0; i < arrayList.Count; i++)
                    {
                        selectFields += arrayList[i] + ", ";
                        joinCondition += "z." + arrayList[i] + " = t." + arrayList[i] + " AND ";
                    }
                    // Drops the trailing ", " left by the loop.
                    selectFields = selectFields.Substring(0, selectFields.Length - 2);
                    joinCondition = joinCondition.Substring(0, joinCondition.Length - 4); // Remove trailing " AND "
                }
                else
                {
                    MyMessageBox.Show("لطفا یکی از آیتم ها را انتخاب نمایید", "هشدار",
                        MyMessageBoxIcon.Warning);
                    return;
                }

                // The inner query keeps the chosen value combinations that occur more than once,
                // and the join back on the same columns returns every full row sharing one. For
                // example, ticking Name and LName gives "[Name], [LName]" and "z.[Name] = t.[Name]
                // AND z.[LName] = t.[LName]". A row with NULL in a chosen column never satisfies
                // the equality join, so it is not listed.
                var strCommand = "SELECT t.* From tblCS T Join " +
                                 "(SELECT " + selectFields +
                                 " FROM tblCS" +
                                 "   GROUP By " + selectFields + " Having Count(*) > 1) z ON " + joinCondition + " order By " +
                                 "LName";
                // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection
                // for the call and closes it again afterwards.
                var conn = new SqlConnection(DataBaseClass.ConnectionString);
                var adp = new SqlDataAdapter(strCommand, conn);

                var dt = new DataTable();
                // Because the outer query selects t.*, dt receives every tblCS column for each
                // duplicated row, including CSID, which the later steps rely on.
                adp.Fill(dt);
                // These built-in accounts are taken out of the list so they cannot be ticked for a
                // merge or picked for delete. Only the first matching row per ID is removed.
                var excludedIDs = new[]
                    { BaseObjects.RegularCustomerID, BaseObjects.UnKnownSupplierID, BaseObjects.KioskCustomerID };
                // Removing a built-in account can leave its duplicate partner as the only row of
                // its group, so a listed row may have no visible match.
                foreach (var id in excludedIDs)
                {
                    var rows = dt.Select("CSID = '" + id + "'");
                    // The length check keeps rows[0] from failing when an excluded ID is not among
                    // the duplicates.
                    if (rows.Length > 0)
                        dt.Rows.Remove(rows[0]);
                }

                // The Select column is added after Fill, so it never appears in the SQL. Every row
                // starts unticked, and btnMerg_Click reads this column to collect merge
                // candidates.
                dt.Columns.Add("Select", typeof(bool));
                // A column added to a filled table holds DBNull in every existing row; giving each
                // row an explicit false makes the grid show real unticked boxes.
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["Select"] = false;
                }

                // Binding happens only after the exclusions and the Select column are in place, so
                // the grid receives the final table shape.
                CSClass.SetGridCustomer(extendedGridEXView1, lblNotPermissionForUsers, 0, 0, false, false,
                    true, dt);

                // This runs only when no layout is set. The grid becomes editable, but every
                // column except Select is made non-selectable, so the user can tick rows without
                // changing account fields.
                if (!extendedGridEXView1.LayoutIsSet)
                {
                    if (extendedGridEXView1.MainGridEX.RootTable != null)
                    {
                        // The designer sets AllowEdit to False; it is switched on here only so the
                        // Select check boxes can be changed.
                        extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;

                        foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                        {
                            if (column.Key != "Select")
                                column.Selectable = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from building, running or binding the query ends here, and the
                // method returns without rethrowing.
                LogExceptions.LogThis("ShowDuplicateCSForm", "Show", exception, true);
            }
        }

        /// <summary>
        /// Opens the account editor modally for the account under the current grid row. When
        /// HeaderID gives Guid.Empty, nothing happens and the list is not reloaded.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            var id = HeaderID();
            if (id != Guid.Empty)
            {
                var manageCustomersForm = new ManageCustomersForm(id) { WindowState = FormWindowState.Maximized };
                manageCustomersForm.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // explicitly here.
                manageCustomersForm.Dispose();
                // Re-running the search refreshes the list but also clears all ticks. If no field
                // box is checked, the warning is shown instead.
                btnShow.PerformClick();
            }
        }

        /// <summary>
        /// Acts on the current grid row only; ticks in the Select column play no part in a delete.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var id = HeaderID();
            if (id != Guid.Empty)
            {
                // The same built-in accounts are refused here.
                if (id == BaseObjects.RegularCustomerID || id == BaseObjects.KioskCustomerID || id == BaseObjects.UnKnownSupplierID)
                {
                    MyMessageBox.Show("این طرف حساب قابل حذف نمیباشد", "حذف",
                        MyMessageBoxIcon.Error);
                    return;
                }
                // When the delete reports failure, neither the reload nor the message runs. On
                // success the list is reloaded first, so the deleted row is already gone when the
                // message appears.
                if (CSClass.Delete(id, true).WorkProperly)
                {
                    btnShow.PerformClick();
                    MyMessageBox.Show("عملیات حذف با موفقیت انجام شد", "حذف",
                        MyMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Merges every ticked account into one account chosen in a search dialog, then deletes
        /// each merged account. No ticks, a No answer, a cancelled dialog or an empty choice all
        /// end the handler without a database call.
        /// </summary>
        private void btnMerg_Click(object sender, EventArgs e)
        {
            try
            {
                // Merging needs update permission on MergCS, which is separate from the select
                // permission that controls the list.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.MergCS, UserAllowsEnum.AllowUpdate, "مشتریان",
                    false))
                {
                    MyMessageBox.Show("شما اجازه یکی کردن طرف حساب ها را ندارید", "",
                        MyMessageBoxIcon.Stop);
                    return;
                }
                // Holds the CSIDs of the ticked rows as boxed Guids; each is cast back to Guid
                // where it is used.
                var deleteCstIDs = new ArrayList();
                // A null or unparsable Select value counts as unticked.
                foreach (GridEXRow grdRow in extendedGridEXView1.MainGridEX.GetRows())
                {
                    var selected = false;
                    if (grdRow.Cells["Select"].Value != null)
                        bool.TryParse((grdRow.Cells["Select"].Value).ToString(), out selected);
                    if (selected)
                    {
                        // The cast needs the CSID cell to hold a Guid. If it does not, the
                        // exception reaches the outer catch before any merge has run.
                        deleteCstIDs.Add((Guid)grdRow.Cells[CSClass.Fields.CSID.ToString()].Value);
                    }
                }

                // Declining the question, cancelling the search dialog, or choosing no account
                // leaves every account as it was.
                if (deleteCstIDs.Count > 0)
                    if (MyMessageBox.Show("طرف حسابهای انتخاب شده حذف خواهند شد، آیا ادامه میدهید؟",
                            "یکی کردن طرف حسابها",
                            MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        var quichSearchCustomersForm = new QuichSearchCustomersForm(ListTextBoxUserControl.ItemTypeEnum.CS);
                        if (quichSearchCustomersForm.ShowDialog() == DialogResult.OK &&
                            quichSearchCustomersForm.SelectedID != Guid.Empty)
                        {
                            var intoCenter = false;
                            // This stays null when the central server is not used, and the close
                            // step after the loop checks for that.
                            SqlConnection connCenter = null;
                            // The merge is sent to the central server only when that is configured
                            // and reachable right now. Otherwise it runs locally only.
                            if (GlobalSettingsClass.IsConnectToCenterServer &&
                                DataBaseClass.CheckConnectionToCenterServer(false))
                            {
                                intoCenter = true;
                                connCenter = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);
                                if (connCenter.State != ConnectionState.Open)
                                    connCenter.Open();
                            }

                            // One local connection is opened before the loop and shared by every
                            // MergCS call for this merge.
                            var conn = new SqlConnection(DataBaseClass.ConnectionString);
                            conn.Open();
                            // Example: with accounts A, B and C ticked and B chosen as the main
                            // account, A is merged into B and deleted, B is skipped, then C is
                            // merged into B and deleted.
                            for (var i = 0; i < deleteCstIDs.Count; i++)
                            {
                                // The chosen main account is skipped even if it is ticked, so it
                                // is never merged into itself or deleted. Every other ticked
                                // account is merged into it and then deleted.
                                if ((Guid)deleteCstIDs[i] != quichSearchCustomersForm.SelectedID)
                                {
                                    // The local merge runs first for each account. An exception
                                    // here goes to the outer catch and ends the loop, so accounts
                                    // earlier in the list stay merged and later ones are left
                                    // untouched.
                                    var cmd = new SqlCommand("EXEC MergCS @CSIDMain = @CSIDMain, @CSIDDelete = @CSIDDelete", conn);
                                    cmd.Parameters.AddWithValue("@CSIDMain", quichSearchCustomersForm.SelectedID);
                                    cmd.Parameters.AddWithValue("@CSIDDelete", (Guid)deleteCstIDs[i]);
                                    // CommandTimeout is in seconds. This large value keeps long
                                    // merges from being stopped by the default limit.
                                    cmd.CommandTimeout = 999999999;
                                    // This runs the local merge synchronously; the central call
                                    // and the delete for this ID only start after it returns.
                                    cmd.ExecuteNonQuery();
                                    // A failure on the central server is only logged, and the
                                    // local delete still goes ahead, so the loop moves on to the
                                    // next account.
                                    if (intoCenter)
                                        try
                                        {
                                            // A new command is built on the central connection
                                            // with the same two IDs, so the central server gets
                                            // the same merge as the local one.
                                            cmd = new SqlCommand("EXEC MergCS @CSIDMain = @CSIDMain, @CSIDDelete = @CSIDDelete", connCenter);
                                            cmd.Parameters.AddWithValue("@CSIDMain", quichSearchCustomersForm.SelectedID);
                                            cmd.Parameters.AddWithValue("@CSIDDelete", (Guid)deleteCstIDs[i]);
                                            cmd.CommandTimeout = 999999999;
                                            cmd.ExecuteNonQuery();
                                        }
                                        catch (Exception exception)
                                        {
                                            LogExceptions.LogThis("ShowDuplicateCS", "Merg", exception, false);
                                        }

                                    // The delete always comes after the merge calls for the same
                                    // ID.
                                    CSClass.Delete((Guid)deleteCstIDs[i], true);
                                }
                            }
                            // These close calls run only when the loop finishes without an
                            // exception; the central connection is closed only if it was opened.
                            if (connCenter != null && connCenter.State != ConnectionState.Closed)
                                connCenter.Close();
                            conn.Close();
                            // The reload drops the deleted accounts from the list and clears every
                            // tick, so a new merge starts from an empty selection.
                            btnShow.PerformClick();
                        }
                    }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("ShowDuplicate", "Merg", exception, true);
            }
        }

        #region Toolbar

        /// <summary>
        /// Closing the form also runs OnClosed, which disposes the tracked instance and clears it,
        /// so Constructor builds a new window next time.
        /// </summary>
        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Returns the CSID of the current record row. It returns Guid.Empty when there is no
        /// current record, the CSID column is missing, the value is not a Guid, or an exception
        /// occurs. Callers treat Guid.Empty as nothing to act on.
        /// </summary>
        private Guid HeaderID()
        {
            try
            {
                // When the current row's table has exactly one child table, the current row is
                // used as it is. Otherwise the code climbs to the parent and stops at the first
                // ancestor that is a record. A top-level row has no parent, so the loop never runs
                // and the current row is kept.
                GridEXRow row = null;
                if (extendedGridEXView1.CurrentRow == null ||
                    (extendedGridEXView1.CurrentRow.RowType != RowType.Record))
                    return Guid.Empty;
                if (extendedGridEXView1.CurrentRow != null)
                    if (extendedGridEXView1.CurrentRow.Table.ChildTables.Count == 1)
                        row = extendedGridEXView1.CurrentRow;
                    else
                    {
                        row = extendedGridEXView1.CurrentRow;
                        while (row.Parent != null)
                        {
                            row = row.Parent;
                            if (row.RowType == RowType.Record)
                                break;
                        }
                    }

                // Each nested check must pass before the value is read: the row was found, the
                // table has a CSID column, the cell is non-null and it holds a Guid. Any failed
                // check falls through to Guid.Empty.
                if (row != null)
                    if (row.Table.Columns[CSClass.Fields.CSID.ToString()] != null)
                        if (row.Cells[CSClass.Fields.CSID.ToString()].Value != null)
                            if (row.Cells[CSClass.Fields.CSID.ToString()].Value is Guid)
                                return (Guid)row.Cells[CSClass.Fields.CSID.ToString()].Value;
                return Guid.Empty;
            }
            catch (Exception exception)
            {
                // A failure while reading the grid is logged and reported as Guid.Empty, so the
                // edit and delete handlers simply do nothing.
                LogExceptions.LogThis("ShowDuplicateCS", "HeaderID", exception, false);
                return Guid.Empty;
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the shared instance and clears the static field before the base close handling.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_showDuplicateCSFormInstance != null) _showDuplicateCSFormInstance.Dispose();
            _showDuplicateCSFormInstance = null;
            // base.OnClosed still runs after the instance is disposed and the field is cleared, so
            // the base class close handling and the Closed event still take place.
            base.OnClosed(e);
        }
        /// <summary>
        /// The components container is released only when disposing is true and it is non-null;
        /// base.Dispose then releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ShowDuplicateCSForm));
            chkName = new UserControls.Engin.MyCheckedBoxUserControl();
            extendedGridEXView1 = new ExtendedGridEXView();
            toolbarUserControl1 = new UserControls.Global.ToolbarUserControl();
            panel1 = new Panel();
            btnMerg = new UserControls.Engin.MyJanusButtonUserControl();
            btnDelete = new UserControls.Engin.MyJanusButtonUserControl();
            btnEdit = new UserControls.Engin.MyJanusButtonUserControl();
            btnShow = new UserControls.Engin.MyJanusButtonUserControl();
            chkMelliCode = new UserControls.Engin.MyCheckedBoxUserControl();
            chkEmail = new UserControls.Engin.MyCheckedBoxUserControl();
            chkFax = new UserControls.Engin.MyCheckedBoxUserControl();
            chkCellPhone = new UserControls.Engin.MyCheckedBoxUserControl();
            chkPhone2 = new UserControls.Engin.MyCheckedBoxUserControl();
            chkPhone1 = new UserControls.Engin.MyCheckedBoxUserControl();
            chkLName = new UserControls.Engin.MyCheckedBoxUserControl();
            label1 = new Label();
            panel2 = new Panel();
            lblNotPermissionForUsers = new Label();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // chkName
            // 
            chkName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkName.AutoSize = true;
            chkName.Location = new System.Drawing.Point(691, 35);
            chkName.Name = "chkName";
            chkName.Property = null;
            chkName.Size = new System.Drawing.Size(39, 17);
            chkName.TabIndex = 0;
            chkName.Text = "نام";
            chkName.UseVisualStyleBackColor = true;
            // 
            // extendedGridEXView1
            // 
            extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            extendedGridEXView1.ConvertDateTimeInShow = true;
            extendedGridEXView1.Dock = DockStyle.Fill;
            extendedGridEXView1.FilterEditorVisible = false;
            extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            extendedGridEXView1.GroupByBoxVisible = true;
            extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            extendedGridEXView1.Location = new System.Drawing.Point(0, 0);
            extendedGridEXView1.Name = "extendedGridEXView1";
            extendedGridEXView1.PageFooterCenterText = "";
            extendedGridEXView1.PageHeaderCenterText = "";
            extendedGridEXView1.PageHeaderLeftText = "";
            extendedGridEXView1.PageHeaderRightText = "";
            extendedGridEXView1.PrintCount = ((short)(1));
            extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            extendedGridEXView1.PrintPageNumber = true;
            extendedGridEXView1.SetLayoutAuto = true;
            extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            extendedGridEXView1.ShowCommandBar = true;
            extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            extendedGridEXView1.Size = new System.Drawing.Size(778, 244);
            extendedGridEXView1.TabIndex = 2;
            extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // toolbarUserControl1
            // 
            toolbarUserControl1.AllowExit = false;
            toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
            toolbarUserControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbarUserControl1.BackgroundImage")));
            toolbarUserControl1.BackgroundImageLayout = ImageLayout.Stretch;
            toolbarUserControl1.CancelButtonEnabled = false;
            toolbarUserControl1.CancelButtonVisible = false;
            toolbarUserControl1.DeleteButtonEnabled = true;
            toolbarUserControl1.DeleteButtonVisible = false;
            toolbarUserControl1.Dock = DockStyle.Top;
            toolbarUserControl1.EditButtonEnabled = true;
            toolbarUserControl1.EditButtonVisible = false;
            toolbarUserControl1.ExitButtonVisible = true;
            toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            toolbarUserControl1.FullScreenButtonVisible = true;
            toolbarUserControl1.HelpButtonVisible = true;
            toolbarUserControl1.Location = new System.Drawing.Point(0, 0);
            toolbarUserControl1.Mode = ToolbarMode.None;
            toolbarUserControl1.Name = "toolbarUserControl1";
            toolbarUserControl1.NewButtonEnabled = true;
            toolbarUserControl1.NewButtonVisible = false;
            toolbarUserControl1.PrintButtonVisible = false;
            toolbarUserControl1.PrintToolTipText = "چاپ";
            toolbarUserControl1.RaiseLoadEvent = true;
            toolbarUserControl1.RefreshButtonEnabled = true;
            toolbarUserControl1.RefreshButtonVisible = false;
            toolbarUserControl1.RightToLeft = RightToLeft.Yes;
            toolbarUserControl1.SaveAndPrintButtonEnabled = true;
            toolbarUserControl1.SaveAndPrintButtonVisible = false;
            toolbarUserControl1.SaveButtonEnabled = true;
            toolbarUserControl1.SaveButtonVisible = false;
            toolbarUserControl1.SearchButtonVisible = false;
            toolbarUserControl1.SettingsButtonVisible = false;
            toolbarUserControl1.ShortCutButtonVisible = true;
            toolbarUserControl1.Size = new System.Drawing.Size(778, 37);
            toolbarUserControl1.TabIndex = 0;
            toolbarUserControl1.ExitButtonClick += toolbarUserControl1_ExitButtonClick;
            // 
            // panel1
            // 
            panel1.Controls.Add(btnMerg);
            panel1.Controls.Add(btnDelete);
            panel1.Controls.Add(btnEdit);
            panel1.Controls.Add(btnShow);
            panel1.Controls.Add(chkMelliCode);
            panel1.Controls.Add(chkEmail);
            panel1.Controls.Add(chkFax);
            panel1.Controls.Add(chkCellPhone);
            panel1.Controls.Add(chkPhone2);
            panel1.Controls.Add(chkPhone1);
            panel1.Controls.Add(chkLName);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(chkName);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 37);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(778, 136);
            panel1.TabIndex = 1;
            // 
            // btnMerg
            // 
            btnMerg.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnMerg.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnMerg.ImageSize = new System.Drawing.Size(26, 14);
            btnMerg.Location = new System.Drawing.Point(12, 97);
            btnMerg.Name = "btnMerg";
            btnMerg.Size = new System.Drawing.Size(99, 30);
            btnMerg.TabIndex = 9;
            btnMerg.Text = "یکی شود با...";
            btnMerg.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnMerg.Click += btnMerg_Click;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnDelete.Image = Properties.Resources.Delete;
            btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnDelete.ImageSize = new System.Drawing.Size(24, 24);
            btnDelete.Location = new System.Drawing.Point(117, 97);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(99, 30);
            btnDelete.TabIndex = 8;
            btnDelete.Text = "حذف";
            btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnEdit
            // 
            btnEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnEdit.Image = Properties.Resources.Edit;
            btnEdit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnEdit.ImageSize = new System.Drawing.Size(24, 24);
            btnEdit.Location = new System.Drawing.Point(222, 97);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(99, 30);
            btnEdit.TabIndex = 8;
            btnEdit.Text = "ویرایش";
            btnEdit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnEdit.Click += btnEdit_Click;
            // 
            // btnShow
            // 
            btnShow.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnShow.Image = Properties.Resources.Eye;
            btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnShow.ImageSize = new System.Drawing.Size(26, 14);
            btnShow.Location = new System.Drawing.Point(327, 97);
            btnShow.Name = "btnShow";
            btnShow.Size = new System.Drawing.Size(99, 30);
            btnShow.TabIndex = 8;
            btnShow.Text = "نمایش";
            btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnShow.Click += btnShow_Click;
            // 
            // chkMelliCode
            // 
            chkMelliCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkMelliCode.AutoSize = true;
            chkMelliCode.Location = new System.Drawing.Point(564, 60);
            chkMelliCode.Name = "chkMelliCode";
            chkMelliCode.Property = null;
            chkMelliCode.Size = new System.Drawing.Size(61, 17);
            chkMelliCode.TabIndex = 5;
            chkMelliCode.Text = "کد ملی";
            chkMelliCode.UseVisualStyleBackColor = true;
            // 
            // chkEmail
            // 
            chkEmail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkEmail.AutoSize = true;
            chkEmail.Location = new System.Drawing.Point(521, 110);
            chkEmail.Name = "chkEmail";
            chkEmail.Property = null;
            chkEmail.Size = new System.Drawing.Size(104, 17);
            chkEmail.TabIndex = 7;
            chkEmail.Text = "پست الکترونیکی";
            chkEmail.UseVisualStyleBackColor = true;
            // 
            // chkFax
            // 
            chkFax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkFax.AutoSize = true;
            chkFax.Location = new System.Drawing.Point(574, 85);
            chkFax.Name = "chkFax";
            chkFax.Property = null;
            chkFax.Size = new System.Drawing.Size(51, 17);
            chkFax.TabIndex = 6;
            chkFax.Text = "فکس";
            chkFax.UseVisualStyleBackColor = true;
            // 
            // chkCellPhone
            // 
            chkCellPhone.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkCellPhone.AutoSize = true;
            chkCellPhone.Location = new System.Drawing.Point(547, 35);
            chkCellPhone.Name = "chkCellPhone";
            chkCellPhone.Property = null;
            chkCellPhone.Size = new System.Drawing.Size(78, 17);
            chkCellPhone.TabIndex = 4;
            chkCellPhone.Text = "تلفن همراه";
            chkCellPhone.UseVisualStyleBackColor = true;
            // 
            // chkPhone2
            // 
            chkPhone2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkPhone2.AutoSize = true;
            chkPhone2.Location = new System.Drawing.Point(674, 110);
            chkPhone2.Name = "chkPhone2";
            chkPhone2.Property = null;
            chkPhone2.Size = new System.Drawing.Size(56, 17);
            chkPhone2.TabIndex = 3;
            chkPhone2.Text = "تلفن 2";
            chkPhone2.UseVisualStyleBackColor = true;
            // 
            // chkPhone1
            // 
            chkPhone1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkPhone1.AutoSize = true;
            chkPhone1.Location = new System.Drawing.Point(674, 85);
            chkPhone1.Name = "chkPhone1";
            chkPhone1.Property = null;
            chkPhone1.Size = new System.Drawing.Size(56, 17);
            chkPhone1.TabIndex = 2;
            chkPhone1.Text = "تلفن 1";
            chkPhone1.UseVisualStyleBackColor = true;
            // 
            // chkLName
            // 
            chkLName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkLName.AutoSize = true;
            chkLName.Location = new System.Drawing.Point(646, 60);
            chkLName.Name = "chkLName";
            chkLName.Property = null;
            chkLName.Size = new System.Drawing.Size(84, 17);
            chkLName.TabIndex = 1;
            chkLName.Text = "نام خانوادگی";
            chkLName.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(466, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(282, 13);
            label1.TabIndex = 1;
            label1.Text = "لطفا آیتم هایی که مایلید  با هم مقایسه شوند انتخاب نمایید:";
            // 
            // panel2
            // 
            panel2.Controls.Add(extendedGridEXView1);
            panel2.Controls.Add(lblNotPermissionForUsers);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 173);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(778, 244);
            panel2.TabIndex = 3;
            // 
            // lblNotPermissionForUsers
            // 
            lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            lblNotPermissionForUsers.Dock = DockStyle.Fill;
            lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            lblNotPermissionForUsers.Size = new System.Drawing.Size(778, 244);
            lblNotPermissionForUsers.TabIndex = 3;
            lblNotPermissionForUsers.Text = "شما اجازه دیدن مشتریان را ندارید";
            lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblNotPermissionForUsers.Visible = false;
            // 
            // ShowDuplicateCSForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(778, 417);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(toolbarUserControl1);
            KeyPreview = true;
            Name = "ShowDuplicateCSForm";
            Text = "نمایش  و یکی کردن طرف حساب های تکراری";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
