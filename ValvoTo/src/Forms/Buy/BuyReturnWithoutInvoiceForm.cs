/*
 * Records a return of goods to a supplier when there is no purchase invoice to return against.
 * Picked goods become rows of dtDocDetails, which is bound to gridEX1. Counts and prices change
 * through grid edits or keys typed in the good box, and each change reruns CalculateRowAmounts and
 * then CalculateTotalAmounts to refresh row totals and nebTotalAmount. The New handler must build
 * the table before rows can be added, and ClearControl sets it back to null. Save checks the
 * inputs, asks how the supplier settles the amount, writes header, detail, ledger and payment
 * records, can print on a worker thread, and then resets the form.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.EnterGood;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Store;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.Properties;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using Arvin.Model;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Engin;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.OleDb;
using ValvoTo.Classes.Goods;

namespace ValvoTo.Forms.Buy
{
    public class BuyReturnWithoutInvoiceForm : ForInheritForm
    {
        #region • GridColumnsName

        /// <summary>
        /// Member names are the column names of dtDocDetails and the keys of the grid columns,
        /// always obtained through ToString(); the numeric values are never read in this form.
        /// </summary>
        public enum GridColumnsName
        {
            GoodID = 1,
            Row,
            GoodName,
            Count,
            UnitPrice,
            Unit,
            RowTotalPrice,
            GoodGroupID,
            GoodCode,
            StoreID,
            /// <summary>
            /// StoreID and StoreCount stay empty while rows are being edited; Save fills them for
            /// every row just before the detail insert.
            /// </summary>
            StoreCount
        }

        #endregion

        #region • Variables

        /// <summary>
        /// The single open instance handed out by Constructor; OnClosed sets it back to null so the
        /// next request builds a new form.
        /// </summary>
        private static BuyReturnWithoutInvoiceForm buyReturnWithoutInvoiceForm;
        /// <summary>
        /// Rows of the return being entered, one per good. The New handler creates it with its
        /// columns, RefetchGrid binds it to gridEX1, Save passes it to the insert classes, and
        /// ClearControl disposes it and leaves the field null until New runs again.
        /// </summary>
        private DataTable dtDocDetails;
        /// <summary>
        /// Filled by Save just before the print thread starts; DoPrint reads it from that thread.
        /// </summary>
        private ReturnSaleOrBuyInvoicePrintFieldsClass returnSaleInvoicePrintFields;

        #endregion

        #region • ForTreeGrid

        private IContainer components;
        private ToolbarUserControl toolbar1;
        private GoodTextBoxUserControl goodTextBox;
        private Panel panel1;
        private GridEX gridEX1;
        /// <summary>
        /// Configured in InitializeComponent to list suppliers; Save takes SelectedID as the
        /// supplier of the return and stops when it is Guid.Empty.
        /// </summary>
        private ListTextBoxUserControl txtCustomers;
        private Label label7;
        private Label label1;
        /// <summary>
        /// Read-only display of the document total; only CalculateTotalAmounts and ClearControl set
        /// it, and Save reads it as the amount to settle.
        /// </summary>
        private MyNumberEditBoxUserControl nebTotalAmount;
        private Label label2;
        /// <summary>
        /// Filled in Load with the stores; Save requires a selected value and casts it to Guid for
        /// the header and for every detail row.
        /// </summary>
        private MyComboBoxUserControl cmbStores;
        private Label label29;
        private MyTextBoxUserControl txtDescription;
        private Label label15;

        #endregion

        #region • FormLoadAndClosed

        #region OnClosed

        /// <summary>
        /// Disposes the static instance and clears the field, so Constructor creates a fresh form
        /// after this one closes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (buyReturnWithoutInvoiceForm is BuyReturnWithoutInvoiceForm)
                buyReturnWithoutInvoiceForm.Dispose(true);

            if (buyReturnWithoutInvoiceForm is BuyReturnWithoutInvoiceForm)
                buyReturnWithoutInvoiceForm.Dispose();

            buyReturnWithoutInvoiceForm = null;
            base.OnClosed(e);
        }

        #endregion

        #endregion

        #region • Constructor

        public BuyReturnWithoutInvoiceForm()
        {
            InitializeComponent();
        }

        #endregion

        #region • Functions Public

        #region Constructor

        /// <summary>
        /// Returns the open instance if there is one and brings it to the front; otherwise creates
        /// a new one. The form is not shown here, so the caller shows it.
        /// </summary>
        public static BuyReturnWithoutInvoiceForm Constructor()
        {
            if (buyReturnWithoutInvoiceForm == null)
                buyReturnWithoutInvoiceForm = new BuyReturnWithoutInvoiceForm();
            else
                buyReturnWithoutInvoiceForm.Activate();

            return buyReturnWithoutInvoiceForm;
        }

        #endregion

        #endregion

        #region • Evnets

        #region Form

        /// <summary>
        /// Binds the store list and then raises the toolbar's New event, which runs
        /// toolbar1_NewButtonClick; as there are no rows yet, no save prompt appears and the empty
        /// table with its columns is built.
        /// </summary>
        private void BuyReturnWithoutInvoiceForm_Load(object sender, EventArgs e)
        {
            //Fill Store ComboBox
            cmbStores.DataSource = StoreClass.GetAllStores(false, true);
            // Display and value members come from the store field names, so SelectedValue in Save
            // is the store ID.
            cmbStores.DisplayMember = StoreClass.Fields.StoreName.ToString();
            cmbStores.ValueMember = StoreClass.Fields.StoreID.ToString();
            // Starts with no store chosen; Save selects the only entry by itself when the list
            // holds exactly one store.
            cmbStores.SelectedIndex = -1;
            //

            //Prepair DataTable For GridEX
            toolbar1.RaiseNewEvent();
            //
        }

        #endregion

        #region Toolbar

        #region New

        /// <summary>
        /// Starts a new document. When unsaved rows exist, the user picks Yes, No or Cancel: Yes
        /// saves, Cancel keeps everything, and No discards. Only when clearing is allowed are the
        /// controls reset and a fresh, empty dtDocDetails built. The save buttons end up enabled
        /// only if rows remain.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            // With no rows there is nothing to lose, so the table is rebuilt without asking.
            var allowClear = true;

            //اگر بدون ذخیره سابقه جدید ایجاد شده باشد
            if (dtDocDetails is DataTable && dtDocDetails.Rows.Count > 0)
            {
                // On Yes the current table is not rebuilt here; a successful Save clears the rows
                // and controls itself.
                var dr = MyMessageBox.Show(MyStrings.Default.SaveDoc, "ذخیره سند",
                                           MyMessageBoxButton.YesNoCancel, MyMessageBoxDefaultButton.Button1,
                                           MyMessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    allowClear = false;
                    toolbar1.RaiseSaveEvent();
                }
                if (dr == DialogResult.Cancel)
                {
                    allowClear = false;
                }
                if (dr == DialogResult.No)
                {
                    allowClear = true;
                }
            }

            if (allowClear)
            {
                //پاک کردن قسمت های تکراری
                ClearControl();

                //Prepair DataTable For GridEX
                if (dtDocDetails is DataTable)
                    dtDocDetails.Dispose();

                dtDocDetails = null;
                gridEX1.DataSource = null;

                // Column types set the data rules: GoodID, GoodGroupID and StoreID are Guids,
                // Count and StoreCount are decimal so fractional amounts fit, and UnitPrice and
                // RowTotalPrice are long whole-unit money amounts.
                dtDocDetails = new DataTable();

                dtDocDetails.Columns.Add(GridColumnsName.GoodID.ToString(), typeof(Guid));
                dtDocDetails.Columns.Add(GridColumnsName.Row.ToString(), typeof(int));
                dtDocDetails.Columns.Add(GridColumnsName.GoodName.ToString(), typeof(string));
                dtDocDetails.Columns.Add(GridColumnsName.Count.ToString(), typeof(decimal));
                dtDocDetails.Columns.Add(GridColumnsName.UnitPrice.ToString(), typeof(long));
                dtDocDetails.Columns.Add(GridColumnsName.Unit.ToString(), typeof(string));
                dtDocDetails.Columns.Add(GridColumnsName.RowTotalPrice.ToString(), typeof(long));
                dtDocDetails.Columns.Add(GridColumnsName.GoodGroupID.ToString(), typeof(Guid));
                dtDocDetails.Columns.Add(GridColumnsName.GoodCode.ToString(), typeof(string));
                dtDocDetails.Columns.Add(GridColumnsName.StoreID.ToString(), typeof(Guid));
                dtDocDetails.Columns.Add(GridColumnsName.StoreCount.ToString(), typeof(decimal));

                // Binds the new empty table; with no rows, RefetchGrid moves nowhere and only
                // sizes the columns.
                RefetchGrid(0);
                //
            }

            goodTextBox.Focus();

            // Save stays disabled until a good is added, and stays enabled while rows are kept.
            var hasRows = dtDocDetails is DataTable && dtDocDetails.Rows.Count > 0;
            toolbar1.SaveButtonEnabled = hasRows;
            toolbar1.SaveAndPrintButtonEnabled = hasRows;
        }

        #endregion

        #region Delete

        /// <summary>
        /// -1 means the grid's current row; the user is asked before the row is removed.
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            DeleteRow(-1, true);
        }

        #endregion

        #region Save

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            Save(false);
        }

        #endregion

        #region SaveAndPrint

        private void toolbar1_SaveAndPrintButtonClick(object obj, EventArgs e)
        {
            // The true flag makes Save build the print data and start the print thread after a
            // successful save.
            Save(true);
        }

        #endregion

        #region Exit

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Help

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Opens a new, non-modal help window on each click.
            var frm = new BuyReturnWithoutDocHelpForm();
            frm.Show();
        }

        #endregion

        #endregion

        #region GoodTextBox

        #region GoodSelected

        /// <summary>
        /// Adds a picked good to the document. Goods without a group are ignored. If the table has
        /// not been built, the New event builds it first. A good already in the table is not added
        /// twice: its count grows by goodTextBox.Count and that grid row becomes current. Otherwise
        /// a new row is appended, priced from the last buy price or, failing that, the average buy
        /// price. The row total and document total are then recalculated and the text box is
        /// cleared.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            try
            {
                if (good == null || good.Group == null)
                    return;

                // Covers the case where ClearControl left the table null, so a good can be added
                // right after a save.
                if ((dtDocDetails == null || dtDocDetails.Columns.Count == 0))
                    toolbar1.RaiseNewEvent();

                // The GoodID-based merge below keeps at most one row per good, so only rs[0] needs
                // to be used.
                var rs = dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID + "'");

                if (rs.Length > 0)
                {
                    decimal.TryParse(rs[0][GridColumnsName.Count.ToString()].ToString(), out decimal count);

                    // Scans the grid for the row showing this good so it becomes current; the
                    // string compare ignores case.
                    for (var i = 0; i < gridEX1.RowCount; i++)
                        if (gridEX1.GetRow(i).Cells[GridColumnsName.GoodID.ToString()].Value.ToString().ToUpper() ==
                            good.GoodID.ToString().ToUpper())
                        {
                            gridEX1.MoveToRowIndex(i);
                            break;
                        }

                    // Example: an existing count of 2 and a goodTextBox.Count of 3 give 5.
                    count = count + goodTextBox.Count;

                    rs[0][GridColumnsName.Count.ToString()] = count;
                    // Switches the Count display to three decimals if any row now holds a
                    // fractional count.
                    SetFormatOfCountColumn();
                }
                else
                {
                    var rw = dtDocDetails.NewRow();

                    rw[GridColumnsName.GoodCode.ToString()] = good.Properties[BaseObjects.GoodCodePropertyID].Value;
                    rw[GridColumnsName.GoodID.ToString()] = good.GoodID;
                    rw[GridColumnsName.GoodGroupID.ToString()] = good.GroupID;
                    // Row numbers are 1-based and taken before the Add, so the third good gets 3;
                    // DeleteRow renumbers after removals.
                    rw[GridColumnsName.Row.ToString()] = dtDocDetails.Rows.Count + 1;
                    rw[GridColumnsName.GoodName.ToString()] = good.GoodName;

                    //Get Buy Price
                    var supplierID = Guid.Empty;
                    long unitPrice = 0;
                    long profPercent = 0;
                    // Looks up the last buy price for the good; unitPrice stays 0 when none is
                    // found.
                    CSClass.GetLastSupplierANDBuyUnitPrice(good.GoodID, false, true, ref supplierID, ref unitPrice,
                                                           ref profPercent);

                    // Zero falls back to the average buy price of the good as of now; if that is
                    // also 0, the row is priced at 0 until edited.
                    if (unitPrice == 0)
                        unitPrice = EnterGoodClass.GetAvrageBuyPriceOfGood(good.GoodID, false, DateTime.Now);
                    //

                    rw[GridColumnsName.UnitPrice.ToString()] = unitPrice;

                    rw[GridColumnsName.Count.ToString()] = goodTextBox.Count;

                    var unit = good.Properties[BaseObjects.GoodMainUnitPropertyID];
                    if (unit != null && unit.ObjectValue != null)
                        rw[GridColumnsName.Unit.ToString()] = unit.ObjectValue.GoodName;

                    // Temporary value; CalculateRowAmounts below replaces it with unitPrice ×
                    // count.
                    rw[GridColumnsName.RowTotalPrice.ToString()] = unitPrice;

                    dtDocDetails.Rows.Add(rw);
                    gridEX1.MoveLast();
                }

                if (dtDocDetails != null && dtDocDetails.Rows.Count > 0)
                {
                    // Once rows exist, the toolbar goes to Edit mode and saving and starting a new
                    // document are enabled.
                    toolbar1.Mode = ToolbarMode.Edit;
                    toolbar1.SaveButtonEnabled = true;
                    toolbar1.SaveAndPrintButtonEnabled = true;
                    toolbar1.NewButtonEnabled = true;
                }

                // -1 rebinds the grid without moving the cursor, leaving the row chosen above
                // current.
                RefetchGrid(-1);

                //Calculate
                CalculateRowAmounts(good, false);
                //

                goodTextBox.Text = string.Empty;
            }
            catch (Exception ex)
            {
                // Errors are logged instead of being passed back to the text box control.
                LogExceptions.LogThis(GetType().Name, "GoodTextBox", ex, true);
            }
        }

        #endregion

        #endregion

        #region GridEx

        #region CellEdited

        private void gridEX1_CellEdited(object sender, ColumnActionEventArgs e)
        {
        }

        #endregion

        #region CellUpdated

        /// <summary>
        /// Writes grid edits back to dtDocDetails. A new Count is stored only when it parses to a
        /// value above 0; zero, negative or unparsable input sets the grid cell to 1 instead. A
        /// UnitPrice edit is parsed into a long, where unparsable text becomes 0. Every edit then
        /// rebinds the grid, moving to the last row, and recalculates all row totals and the
        /// document total.
        /// </summary>
        private void gridEX1_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key == GridColumnsName.Count.ToString())
            {
                // Parsed as double and stored in the decimal column; for example "2.5" is kept,
                // and the Count column then shows three decimals.
                double.TryParse(gridEX1.CurrentRow.Cells[GridColumnsName.Count.ToString()].Value.ToString(),
                                out double count);
                if (count > 0)
                {
                    var rs =
                        dtDocDetails.Select(GridColumnsName.GoodID + " = '" +
                                            gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value
                                                ?.ToString() + "'");
                    // The table row is found by the GoodID of the grid's current row.
                    if (rs.Length > 0)
                    {
                        rs[0][GridColumnsName.Count.ToString()] = count;
                        SetFormatOfCountColumn();
                    }
                }
                else
                {
                    var rs =
                        dtDocDetails.Select(GridColumnsName.GoodID + " = '" +
                                            gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value
                                                ?.ToString() + "'");
                    // Only the grid cell is reset to 1 here.
                    if (rs.Length > 0)
                        gridEX1.CurrentRow.Cells[GridColumnsName.Count.ToString()].Value = 1;
                }
            }

            if (e.Column.Key == GridColumnsName.UnitPrice.ToString())
            {
                var rs =
                    dtDocDetails.Select(GridColumnsName.GoodID + " = '" +
                                        gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value
                                            ?.ToString() + "'");
                if (rs.Length > 0)
                {
                    long.TryParse(
                        gridEX1.CurrentRow.Cells[GridColumnsName.UnitPrice.ToString()].Value.ToString(),
                        out var unitPrice);
                    rs[0][GridColumnsName.UnitPrice.ToString()] = unitPrice;
                }
            }

            // Passing 0 rebinds and moves to the last row, so the grid shows the latest values.
            RefetchGrid(0);

            // true recalculates every row, not just the edited one, and then the document total.
            CalculateRowAmounts(null, true);
        }

        #endregion

        #region KeyPress

        /// <summary>
        /// Only digits, '.' and backspace (code 8) reach the grid's cell editor, so minus signs and
        /// letters cannot be typed into counts or prices.
        /// </summary>
        private void gridEX1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 8)
                e.Handled = true;
        }

        #endregion

        #endregion

        #region GoodTextBox

        /// <summary>
        /// Lets the good box drive the grid while rows exist. Delete with empty text removes the
        /// current row; with a number it removes that 1-based row. Plus passes the typed number to
        /// AddCount, where empty or unparsable text gives 0, meaning add one. Minus with empty text
        /// subtracts one. Up and Down move the grid cursor only while the good name list is closed,
        /// so they do not fight the list's own navigation.
        /// </summary>
        private void goodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (dtDocDetails is DataTable && dtDocDetails.Rows.Count > 0)
                switch (e.KeyCode)
                {
                    case Keys.Delete:
                        if (goodTextBox.Text.Trim() == string.Empty)
                        {
                            DeleteRow(-1, true);
                        }
                        else
                        {
                            int.TryParse(goodTextBox.Text, out var row);
                            // Text that does not parse gives 0; DeleteRow turns that into index -1
                            // and removes nothing.
                            if (dtDocDetails != null && row <= dtDocDetails.Rows.Count)
                            {
                                DeleteRow(row, true);
                            }
                        }

                        break;

                    case Keys.Add:
                    case Keys.Oemplus:
                        // Example: typing 5 and pressing plus sets the current row's count to 5,
                        // since AddCount replaces the count with any value other than 0 or -1.
                        double.TryParse(goodTextBox.Text, out var count);
                        AddCount(count);
                        break;

                    case Keys.Subtract:
                    case Keys.OemMinus:
                        if (goodTextBox.Text.Trim() == string.Empty)
                            AddCount(-1);
                        break;

                    case Keys.Down:
                        if (!goodTextBox.GoodNameListVisibility)
                            gridEX1.MoveNext();
                        break;

                    case Keys.Up:
                        if (!goodTextBox.GoodNameListVisibility)
                            gridEX1.MovePrevious();
                        break;
                }
        }

        #endregion

        #region Form

        private void BuyReturnWithoutInvoiceForm_Activated(object sender, EventArgs e)
        {
            goodTextBox.Focus();
        }

        /// <summary>
        /// Before closing, the toolbar mode shows whether unsaved rows exist: New when rows remain,
        /// None otherwise. If exit has not been allowed yet, the toolbar's exit event runs with the
        /// close reason, and the close is cancelled unless AllowExit is then true. A cancelled
        /// close puts the toolbar back in None mode with save enabled.
        /// </summary>
        private void BuyReturnWithoutInvoiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //اگر تغییراتی وارد شده بود
            if (dtDocDetails is DataTable && dtDocDetails.Rows.Count > 0)
                toolbar1.Mode = ToolbarMode.New;
            else
                toolbar1.Mode = ToolbarMode.None;

            //برای بستن فرم با مقدار //ذخیره کردن از مقدار بولی استفاده می کنیم
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);

            // Reads AllowExit after the exit event has run, so the event's result decides whether
            // the form closes.
            e.Cancel = !toolbar1.AllowExit;

            if (!toolbar1.AllowExit)
            {
                toolbar1.Mode = ToolbarMode.None;
                toolbar1.SaveButtonEnabled = true;
                toolbar1.SaveAndPrintButtonEnabled = true;
            }
        }

        #endregion

        #endregion

        #region • Functions Private

        #region ClearControl

        /// <summary>
        /// Resets the document: disposes the table and leaves the field null, clears the total and
        /// text fields, and disables saving. Code that runs after this must either check for null
        /// or raise New. OnProcess(0) is a base form method.
        /// </summary>
        private void ClearControl()
        {
            if (dtDocDetails is DataTable)
                dtDocDetails.Dispose();

            dtDocDetails = null;

            nebTotalAmount.Value = 0;
            txtDescription.Text = string.Empty;
            goodTextBox.Text = string.Empty;
            txtCustomers.Text = string.Empty;

            toolbar1.SaveButtonEnabled = false;
            toolbar1.SaveAndPrintButtonEnabled = false;

            goodTextBox.Focus();

            OnProcess(0);
        }

        #endregion

        #region RefetchGrid

        /// <summary>
        /// Rebinds gridEX1 to the current table. Setting the source to null first makes the grid
        /// reload rows and values that were changed in the table. -1 keeps the position, 0 moves to
        /// the last row, and any other index moves to that row (3 is the fourth row). It moves only
        /// when the grid has rows. Columns are then auto-sized, and the Row column is fixed at 60
        /// pixels.
        /// </summary>
        private void RefetchGrid(int index)
        {
            gridEX1.DataSource = null;

            gridEX1.DataSource = dtDocDetails;
            if (index != -1 && gridEX1.RowCount > 0)
            {
                if (index != 0)
                    gridEX1.MoveToRowIndex(index);
                else
                    gridEX1.MoveLast();
            }
            gridEX1.AutoSizeColumns();
            gridEX1.RootTable.Columns[GridColumnsName.Row.ToString()].Width = 60;
        }

        #endregion

        #region SetFormatOfCountColumn

        /// <summary>
        /// Picks the Count display format. The default "{0:#,#}" shows grouped whole numbers. The
        /// scan stops at the first row whose count text contains a '.', and the format becomes
        /// "{0:#,#.000}". Example: counts 2 and 1.5 switch the format, so the values show as 2.000
        /// and 1.500. With no table or no rows, the whole-number format is set.
        /// </summary>
        private void SetFormatOfCountColumn()
        {
            if (dtDocDetails is DataTable && dtDocDetails.Rows.Count > 0)
            {
                gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatMode = FormatMode.UseStringFormat;
                gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatString = "{0:#,#}";

                for (var i = 0; i < dtDocDetails.Rows.Count; i++)
                {
                    double.TryParse(dtDocDetails.Rows[i][GridColumnsName.Count.ToString()].ToString(),
                                    out var count);

                    if (count.ToString().IndexOf(".") != -1)
                    {
                        gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatMode = FormatMode.UseStringFormat;
                        gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatString = "{0:#,#.000}";
                        break;
                    }
                }
            }
            else
            {
                gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatMode = FormatMode.UseStringFormat;
                gridEX1.RootTable.Columns[GridColumnsName.Count.ToString()].FormatString = "{0:#,#}";
            }
        }

        #endregion

        #region CalculateRowAmounts

        /// <summary>
        /// Recomputes RowTotalPrice = UnitPrice × Count for one good's row (allRow false with a
        /// good) or for every row (the filter "1 = 1" matches all rows), then refreshes the
        /// document total. Example: 12000 × 2.5 gives 30000. irs records which row was being
        /// processed, so the overflow handler can reset that row.
        /// </summary>
        private void CalculateRowAmounts(Good good, bool allRow)
        {
            DataRow[] rs = null;
            var irs = 0;

            try
            {
                if (dtDocDetails == null)
                    return;

                if (allRow == false && good != null)
                    rs = dtDocDetails.Select(GridColumnsName.GoodID + " = '" + good.GoodID + "'");
                else
                    rs = dtDocDetails.Select("1 = 1");

                for (var i = 0; i < rs.Length; i++)
                {
                    irs = i;
                    long.TryParse(rs[i][GridColumnsName.UnitPrice.ToString()].ToString(), out var unitPrice);

                    decimal.TryParse(rs[i][GridColumnsName.Count.ToString()].ToString(), out var count);

                    // The long price is widened to decimal for the product, so fractional counts
                    // are multiplied exactly before the result is stored in the long column.
                    decimal rowTotalPrice = unitPrice * count;

                    //Set Total row
                    rs[i][GridColumnsName.RowTotalPrice.ToString()] = rowTotalPrice;
                }

                CalculateTotalAmounts();
            }
            catch (Exception ex)
            {
                // The check is made on the exception message text. A value too large for the
                // numeric types resets that row's count and price to 1, recomputes every row and
                // rebinds the grid. Every exception is then logged.
                if (ex.Message.IndexOf("too large or too small") != -1)
                    if (rs != null && rs.Length >= irs)
                    {
                        rs[irs][GridColumnsName.Count.ToString()] = 1;
                        rs[irs][GridColumnsName.UnitPrice.ToString()] = 1;
                        CalculateRowAmounts(good, true);
                        RefetchGrid(-1);
                    }

                LogExceptions.LogThis(GetType().Name, "CalculateRowAmounts", ex, true);
            }
        }

        #endregion

        #region CalculateTotalAmounts

        /// <summary>
        /// Sums RowTotalPrice over all rows into nebTotalAmount, with unparsable cells counted as
        /// 0; for example rows of 30000 and 4500 show 34500. When the table is null, the total is
        /// reset to 0 and the New event builds an empty table.
        /// </summary>
        private void CalculateTotalAmounts()
        {
            try
            {
                if (dtDocDetails == null)
                {
                    nebTotalAmount.Value = 0;

                    toolbar1.RaiseNewEvent();
                }

                else
                {
                    decimal rowTotalAmount = 0;

                    for (var i = 0; i < dtDocDetails.Rows.Count; i++)
                    {
                        decimal.TryParse(dtDocDetails.Rows[i][GridColumnsName.RowTotalPrice.ToString()].ToString(),
                                         out var rowTotalPrice);

                        rowTotalAmount = rowTotalAmount + rowTotalPrice;
                    }

                    nebTotalAmount.Value = rowTotalAmount;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(GetType().Name, "CalculateTotalAmounts", ex, true);
            }
        }

        #endregion

        #region DeleteRow

        /// <summary>
        /// Removes one good and keeps the row numbers contiguous. It returns without asking unless
        /// a current grid row holds a Guid GoodID, and this applies even when an explicit row
        /// number is given. With askQuestion, answering No stops it. row -1 removes the table row
        /// matching the current grid row's GoodID; otherwise row is the 1-based number shown in the
        /// grid and is removed only when in range. Totals are then recalculated, and saving is
        /// disabled when no rows remain.
        /// </summary>
        private void DeleteRow(int row, bool askQuestion)
        {
            try
            {
                if (dtDocDetails == null || gridEX1.CurrentRow == null ||
                    !(gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value is Guid))
                    return;

                if (askQuestion && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("کالا"), "حذف",
                                                     MyMessageBoxButton.YesNo,
                                                     MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                if (row == -1)
                {
                    var rs = dtDocDetails.Select(GridColumnsName.GoodID + " = '" +
                                                 gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value?.ToString() +
                                                 "'");

                    if (rs.Length > 0)
                    {
                        dtDocDetails.Rows.Remove(rs[0]);

                        // Renumbers 1..n; after deleting row 2 of 3, the old row 3 becomes 2.
                        for (var i = 0; i < dtDocDetails.Rows.Count; i++)
                            dtDocDetails.Rows[i][GridColumnsName.Row.ToString()] = i + 1;
                    }
                }
                else
                {
                    // Converts the shown 1-based number to a table index, so 1 becomes 0.
                    row = row - 1;

                    if (row < dtDocDetails.Rows.Count && row > -1)
                        dtDocDetails.Rows.RemoveAt(row);

                    for (var i = 0; i < dtDocDetails.Rows.Count; i++)
                        dtDocDetails.Rows[i][GridColumnsName.Row.ToString()] = i + 1;
                }

                // The grid is rebound before totals are recalculated.
                RefetchGrid(0);

                CalculateRowAmounts(null, true);

                gridEX1.MoveLast();

                goodTextBox.Focus();

                if (dtDocDetails.Rows.Count == 0)
                {
                    toolbar1.SaveButtonEnabled = false;
                    toolbar1.SaveAndPrintButtonEnabled = false;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(GetType().Name, "DeleteRow", ex, true);
            }
        }

        #endregion

        #region AddCount

        /// <summary>
        /// Changes the current row's count, using sentinels: 0 means the current count plus one, -1
        /// means the current count minus one, and any other value replaces the count. Only results
        /// above 0 are stored. Examples: with a count of 3, 0 gives 4, -1 gives 2, and 7 gives 7,
        /// while a count of 1 with -1 stays 1. All totals are recalculated afterwards.
        /// </summary>
        private void AddCount(double count)
        {
            try
            {
                if (dtDocDetails == null || dtDocDetails.Rows.Count == 0 || gridEX1.CurrentRow == null ||
                    !(gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value is Guid))
                {
                    return;
                }

                var rs = dtDocDetails.Select(GridColumnsName.GoodID + " = '" +
                                             gridEX1.CurrentRow.Cells[GridColumnsName.GoodID.ToString()].Value?.ToString() + "'");

                if (rs.Length > 0)
                {
                    if (count == 0)
                    {
                        double.TryParse(rs[0][GridColumnsName.Count.ToString()].ToString(), out var currentCount);
                        count = currentCount + 1;
                    }

                    if (count == -1)
                    {
                        double.TryParse(rs[0][GridColumnsName.Count.ToString()].ToString(), out var currentCount);
                        count = currentCount - 1;
                    }

                    // Negative values other than the -1 sentinel, and results of 0 or less, leave
                    // the count unchanged.
                    if (count > 0)
                    {
                        rs[0][GridColumnsName.Count.ToString()] = count;
                        SetFormatOfCountColumn();
                    }
                }

                CalculateRowAmounts(null, true);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(GetType().Name, "AddCount", ex, false);
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the return in order: checks that the account year is active, that rows exist, and
        /// that a supplier and store are chosen. It then asks how the amount is settled, checks
        /// permissions and asks for confirmation. Only after that does it write the header, the
        /// detail rows, the supplier ledger entry, credit, cash, transfer and cheque records.
        /// Finally it can print and resets the form. Every early return happens before anything is
        /// written.
        /// </summary>
        private void Save(bool print)
        {
            try
            {
                if (!AccountYearClass.Active)
                {
                    MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار",
                                      MyMessageBoxIcon.Warning);
                    return;
                }

                if (dtDocDetails == null || dtDocDetails.Rows.Count == 0)
                {
                    MyMessageBox.Show("کالایی برای ثبت وجود ندارد", "خطا", MyMessageBoxIcon.Warning);
                    return;
                }

                // With only one store, it is chosen without asking.
                if (cmbStores.Items.Count == 1)
                    cmbStores.SelectedIndex = 0;

                if (txtCustomers.SelectedID == Guid.Empty)
                {
                    MyMessageBox.Show("لطفا تامین کننده را مشخص نمایید", "انبار نامشخص", MyMessageBoxIcon.Error);
                    return;
                }

                if (cmbStores.SelectedValue is null && !(cmbStores.SelectedValue is Guid))
                {
                    MyMessageBox.Show("لطفا انبار را مشخص کنید", "انبار نامشخص", MyMessageBoxIcon.Error);
                    return;
                }

                var customerID = BaseObjects.UnKnownSupplierID;

                if (txtCustomers.SelectedID != Guid.Empty)
                    customerID = txtCustomers.SelectedID;

                long payByCash = 0;
                long payByPos = 0;
                long payByGift = 0;
                long payByCredit = 0;
                GetChequeCollection getCheques = new GetChequeCollection();
                Guid cashID = Guid.Empty;
                Guid branchID = Guid.Empty;

                // The settlement dialog appears only for a positive total. A zero total skips it
                // and leaves every payment amount at 0 with an empty cheque collection. Cancel
                // stops the save before anything is written.
                if (nebTotalAmount.Value > 0)
                {
                    var getMethodForm = new GetMethodForm(customerID, 0, (long)nebTotalAmount.Value, getCheques,
                                                          GetMethodForm.CalledBy.BuyReturn, false, 0, 0, Guid.Empty,
                                                          Guid.Empty);

                    if (getMethodForm.ShowDialog() == DialogResult.Cancel)
                        return;
                    payByCash = getMethodForm.GetByCash;
                    payByCredit = getMethodForm.GetByCredit;
                    payByPos = getMethodForm.GetByCart;
                    // payByGift takes the dialog's GetByCheque amount and is passed to the header
                    // insert in that position.
                    payByGift = getMethodForm.GetByCheque;
                    getCheques = getMethodForm.GetCheques;
                    branchID = getMethodForm.BranchID;
                    cashID = getMethodForm.CashID;

                    getMethodForm.Dispose();
                }

                // Permission is checked only for the methods actually used; a denial returns
                // before any record is written.
                if (payByCash > 0 &&
                    !CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowInsert,
                                                         "دریافت نقدی", true))
                    return;

                if (payByPos > 0 &&
                    !CheckUserPermission.CheckPermission(ClassesNameEnum.GetOrder, UserAllowsEnum.AllowInsert,
                                                         "دریافت حواله", true))
                    return;

                // The confirmation defaults to its second button.
                if (MyMessageBox.Show("آیا از مرجوع کردن کالاهای انتخاب شده اطمینان دارید؟", "ثبت سند مرجوعی",
                                      MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2,
                                      MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                //ثبت سند
                var msg1 = string.Empty;
                // Inserts the header with the total, the settlement split, the supplier, the
                // description with a fixed suffix appended, the detail table and the chosen store.
                // msg1 is filled by the insert and quoted afterwards as the document number in the
                // ledger descriptions and on the printout.
                var result = BuyReturnHeaderClass.Insert(Guid.Empty, (long)nebTotalAmount.Value, cashID, branchID,
                                                         payByCash, payByPos, payByGift, payByCredit,
                                                         customerID, txtDescription.Text + "  (مرجوعی بدون فاکتور)",
                                                         dtDocDetails, ref msg1, false, (Guid)cmbStores.SelectedValue);
                if (result.WorkProperly)
                {
                    // Every row gets the chosen store and a StoreCount equal to its Count before
                    // the details are inserted. The column is addressed through the sale return
                    // field name, which must match a column of dtDocDetails, such as the StoreID
                    // column built in the New handler.
                    for (var i = 0; i < dtDocDetails.Rows.Count; i++)
                    {
                        dtDocDetails.Rows[i][SaleReturnHeaderClass.DetailDataTableFields.StoreID.ToString()] =
                            (Guid)cmbStores.SelectedValue;
                        dtDocDetails.Rows[i][GridColumnsName.StoreCount.ToString()] =
                            dtDocDetails.Rows[i][GridColumnsName.Count.ToString()];
                    }

                    // Details are linked to the header through the InsertedRowID returned above.
                    MethodReturn rs = BuyReturnDetailClass.Insert(result.InsertedRowID, dtDocDetails, customerID);

                    if (rs.WorkProperly)
                    {
                        var tarafMoeinStr = "بابت (سند مرجوعی از خرید) به شماره سند " + msg1;

                        // One entry for the whole return amount against the supplier account, with
                        // the amount in the second amount slot. The payment entries below put the
                        // supplier side in the first slot and the cash or bank side in the second,
                        // so each payment adds a pair of entries.
                        if (customerID != Guid.Empty && nebTotalAmount.Value > 0)
                            MoeinClass.Insert(tarafMoeinStr, 0, (long)nebTotalAmount.Value, (int)DBTables.CS, customerID, (int)DocTypes.BuyReturnDocID,
                                              result.InsertedRowID);

                        // The part settled as credit is passed to CSClass.ReturnOurCredit for this
                        // supplier.
                        if (payByCredit != 0)
                            CSClass.ReturnOurCredit(customerID, payByCredit);

                        if (payByCash > 0)
                        {
                            var msg = string.Empty;
                            // Creates a cash receipt in the selected cash. On success, it writes
                            // two ledger entries linked to both the return document and the
                            // receipt, and raises the cash document amount. On failure, the
                            // message is shown and the other payment methods still run.
                            MethodReturn rs1 = GetMoneyClass.Insert(customerID, Guid.Empty, Guid.Empty,
                                                                    payByCash, CashClass.SelectedCash, DateTime.Now,
                                                                    tarafMoeinStr, false,
                                                                    payByCash, ref msg);

                            if (rs1.WorkProperly)
                            {
                                if (customerID != Guid.Empty)
                                    MoeinClass.Insert("دریافت نقدی " + tarafMoeinStr, payByCash, 0, (int)DBTables.CS, customerID, (int)DocTypes.BuyReturnDocID,
                                                      result.InsertedRowID, (int)DocTypes.GetMoneyDocID, rs1.InsertedRowID);

                                MoeinClass.Insert("دریافت نقدی " + tarafMoeinStr, 0, payByCash, (int)DBTables.Cash,
                                                  CashClass.SelectedCash, (int)DocTypes.BuyReturnDocID, result.InsertedRowID,
                                                  (int)DocTypes.GetMoneyDocID, rs1.InsertedRowID);

                                CashDocClass.IncreaseAmount(payByCash);
                            }
                            else
                                MyMessageBox.Show(rs1.Message, "خطا", MyMessageBoxIcon.Warning);
                        }

                        if (payByPos > 0)
                        {
                            var msg = string.Empty;
                            // Creates a transfer receipt into the branch chosen in the dialog. On
                            // success, it writes a supplier entry and an opposite BankBranch
                            // entry, both linked to the return and the receipt.
                            MethodReturn rs1 = GetOrderClass.Insert(customerID, Guid.Empty, Guid.Empty, payByPos,
                                                                    branchID, DateTime.Now, tarafMoeinStr, false,
                                                                    payByPos, ref msg);
                            if (rs1.WorkProperly)
                            {
                                if (customerID != Guid.Empty)
                                    MoeinClass.Insert("دریافت حواله " + tarafMoeinStr, payByPos, 0, (int)DBTables.CS, customerID, (int)DocTypes.BuyReturnDocID,
                                                      result.InsertedRowID, (int)DocTypes.GetOrderDocID, rs1.InsertedRowID);

                                MoeinClass.Insert("دریافت حواله " + tarafMoeinStr, 0, payByPos, (int)DBTables.BankBranch, branchID, (int)DocTypes.BuyReturnDocID,
                                                  result.InsertedRowID, (int)DocTypes.GetOrderDocID, rs1.InsertedRowID);
                            }
                            else
                                MyMessageBox.Show(rs1.Message, "خطا", MyMessageBoxIcon.Warning);
                        }

                        // Each cheque from the dialog is saved first. A saved cheque gets a
                        // supplier entry, an opposite entry on the cheque holding account, and a
                        // link row to this return. A failed cheque shows its message and the loop
                        // goes on.
                        if (getCheques != null)
                            if (getCheques.Count > 0)
                            {
                                foreach (GetChequeClass item in getCheques)
                                {
                                    var chequeResult = item.Save();
                                    if (chequeResult.WorkProperly)
                                    {
                                        var chequeNumber = item.ChequeNumber;
                                        var cashMoney = item.Amount;
                                        var chequeDocNumber =
                                            GetChequeClass.GetGetCheque_ChequeDocNumber(chequeResult.InsertedRowID);

                                        var tdesc =
                                            " دریافت چک به شماره چک " + chequeNumber + "،  شماره ثبت " +
                                            chequeDocNumber + " " + tarafMoeinStr;
                                        MoeinClass.Insert(tdesc, cashMoney, 0, (int)DBTables.CS, customerID, (int)DocTypes.GetChequeDocID,
                                                          chequeResult.InsertedRowID, (int)DocTypes.BuyReturnDocID,
                                                          result.InsertedRowID);
                                        MoeinClass.Insert(tdesc, 0, cashMoney, (int)DBTables.GetDoc, BaseObjects.GetDocCheque, (int)DocTypes.GetChequeDocID,
                                                          chequeResult.InsertedRowID, (int)DocTypes.BuyReturnDocID,
                                                          result.InsertedRowID);

                                        BuyReturnHeaderClass.InsertConChequeAndBuyReturnDoc(result.InsertedRowID,
                                                                                            chequeResult.InsertedRowID);
                                    }
                                    else
                                        MyMessageBox.Show(chequeResult.Message, "خطا", MyMessageBoxIcon.Warning);
                                }
                            }

                        //آماده سازی چاپ
                        if (print)
                        {
                            // Uses a copy of the table because the rows are cleared right after
                            // this block, while the print thread is still reading the data. The
                            // document total is passed in three places.
                            returnSaleInvoicePrintFields = new ReturnSaleOrBuyInvoicePrintFieldsClass(
                                dtDocDetails.Copy(), msg1, customerID, (long)nebTotalAmount.Value,
                                (long)nebTotalAmount.Value, txtDescription.Text, (long)nebTotalAmount.Value,
                                ValvoToUtilityClass.GetServerDateTime());

                            // Printing runs on a separate thread; DoPrint reads
                            // returnSaleInvoicePrintFields, which must be assigned before Start.
                            var tprint = new Thread(DoPrint);
                            tprint.Start();

                            toolbar1.Mode = ToolbarMode.Print;
                        }

                        //به حالت اولیه برگرداندن
                        if (dtDocDetails != null)
                            dtDocDetails.Rows.Clear();

                        // After Saved mode, ClearControl disposes the table and leaves it null,
                        // and RefetchGrid(0) then binds that null source, emptying the grid.
                        toolbar1.Mode = ToolbarMode.Saved;
                        ClearControl();
                        RefetchGrid(0);
                    }
                    else
                    {
                        // An empty message from the failed detail insert is replaced with a
                        // generic "save stopped" text.
                        if (rs.Message != string.Empty)
                            MyMessageBox.Show(rs.Message, "خطا", MyMessageBoxIcon.Warning);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (result.Message != string.Empty)
                        MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Warning);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(GetType().Name, "Save", ex, true);
            }
        }

        #endregion

        #region DoPrint

        /// <summary>
        /// Runs on the print thread. The try/catch logs failures because an unhandled exception on
        /// a worker thread would end the process.
        /// </summary>
        private void DoPrint()
        {
            try
            {
                var re = new ReturnSaleOrBuyInvoicePrintClass();
                re.ReturnSalesOrBuyPrint(returnSaleInvoicePrintFields,
                                         ReturnSaleOrBuyInvoicePrintClass.ReturnDocType.Buy);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleReturnDocForm", "DoPrint", ex, true);
            }
        }

        #endregion

        #region InsertMoein

        /// <summary>
        /// Posts the settlement of a sale return document. Nothing is written when customerID is
        /// empty. Cheque handling is skipped for the kiosk customer. Each row of chequeIDs may
        /// carry a received cheque and/or one of our own returned cheques; a missing or empty ID
        /// means none. A received cheque is reassigned to the customer with the courier cleared,
        /// and gets two ledger entries, a history record, a state update and a link. Our returned
        /// cheque gets the same steps. New cheques in payChequeCollection are saved and posted the
        /// same way. Cash, transfer and credit follow.
        /// </summary>
        private void InsertMoein(Guid customerID, long payble, long PayByCash, long PayByBranch, long payByCredit,
                                 Guid fromBranch, Guid saleReturnHeaderDoc,
                                 string docNumber, DataTable chequeIDs, DataTable bestankarPayOrGetDoc,
                                 PayChequeCollection payChequeCollection)
        {
            var tarafMoeinStr = "بابت (سند مرجوعی  از فروش بدون فاکتور) به شماره سند " +
                                 docNumber;

            if (customerID != Guid.Empty)
            {
                //بستانکار
                if (payble > 0)
                    MoeinClass.Insert(tarafMoeinStr, payble, 0, (int)DBTables.CS, customerID, (int)DocTypes.SaleReturnDocID, saleReturnHeaderDoc);

                //چک
                if (customerID != BaseObjects.KioskCustomerID && customerID != BaseObjects.KioskCustomerID)
                {
                    if (chequeIDs != null)
                        for (var i = 0; i < chequeIDs.Rows.Count; i++)
                        {
                            //گرفتن آی دی چک
                            Guid payChequeID = Guid.Empty, getChequeID = Guid.Empty;
                            // A null, non-Guid or empty cell leaves payChequeID empty, so the
                            // returned-cheque branch below is skipped for this row.
                            if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] != null)
                                if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] is Guid)
                                    if ((Guid)chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()] !=
                                        Guid.Empty)
                                        payChequeID =
                                            (Guid)chequeIDs.Rows[i][PayMethodForm.ChequeFields.PayChequeID.ToString()];

                            if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] != null)
                                if (chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] is Guid)
                                    if ((Guid)chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()] !=
                                        Guid.Empty)
                                        getChequeID =
                                            (Guid)chequeIDs.Rows[i][PayMethodForm.ChequeFields.GetChequeID.ToString()];


                            var chequeNumber = string.Empty;
                            var chequeDocNumber = string.Empty;
                            long cashMoney = 0;

                            // پرداخت چک مشتری 
                            if (getChequeID != Guid.Empty)
                            {
                                chequeNumber = GetChequeClass.GetGetCheque_ChequeNumber(getChequeID);
                                chequeDocNumber = GetChequeClass.GetGetCheque_ChequeDocNumber(getChequeID);
                                cashMoney = GetChequeClass.GetGetCheque_ChequeAmount(getChequeID);
                                GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCSID, customerID);
                                GetChequeClass.Update(getChequeID, GetChequeClass.Fields.PayToCourier, null);

                                Guid payForGoodsFormerCustomerCheckOperationID =
                                    ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation
                                                                               .PardakhteCheckeMoshtari);

                                var tdesc = " پرداخت چک مشتری به شماره چک " + chequeNumber + "، شماره ثبت " +
                                            chequeDocNumber + "، " + tarafMoeinStr;
                                MoeinClass.Insert(
                                    tdesc, 0, cashMoney, (int)DBTables.CS, customerID, (int)DocTypes.GetChequeDocID, getChequeID,
                                    (int)DocTypes.SaleReturnDocID, saleReturnHeaderDoc);

                                // The holding account is taken from the BestankarDoc column of the
                                // bestankarPayOrGetDoc row with this ChequeID; a row must exist,
                                // otherwise indexing [0] throws.
                                MoeinClass.Insert(tarafMoeinStr, cashMoney, 0, (int)DBTables.GetDoc,
                                    (Guid)bestankarPayOrGetDoc.Select("ChequeID = '" + getChequeID + "'")[0]["BestankarDoc"],
                                                  (int)DocTypes.GetChequeDocID, getChequeID,
                                                  (int)DocTypes.SaleReturnDocID, saleReturnHeaderDoc);

                                // جریان
                                var mdesc = "پرداخت چک به طرف حساب (" + CSClass.GetCSName(customerID) + ")";
                                ChequeUtilityClass.InsertChequeHistory(getChequeID,
                                                                       payForGoodsFormerCustomerCheckOperationID,
                                                                       ChequeUtilityClass.ChequeOperation
                                                                                         .PardakhteCheckeMoshtari,
                                                                       mdesc);

                                GetChequeClass.UpdateStateAndOperation(getChequeID,
                                                                       payForGoodsFormerCustomerCheckOperationID,
                                    ChequeUtilityClass.ChequeOperation
                                                      .PardakhteCheckeMoshtari);

                                SaleReturnHeaderClass.InsertConChequeAndSaleReturnDoc(saleReturnHeaderDoc,
                                    Guid.Empty, getChequeID);
                            }
                            // پرداخت دوباره چک استرداد شده به تامین کننده 
                            if (payChequeID != Guid.Empty)
                            {
                                chequeNumber = PayChequeClass.GetPayCheque_ChequeNumber(payChequeID);
                                chequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(payChequeID);
                                cashMoney = PayChequeClass.GetPayCheque_ChequeAmount(payChequeID);
                                var tdesc = " پرداخت چک استرداد شده خودمان به شماره چک " + chequeNumber +
                                            "، شماره ثبت " + chequeDocNumber + "، " + tarafMoeinStr;
                                PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CSID, customerID);
                                PayChequeClass.Update(payChequeID, PayChequeClass.Fields.CourierID, null);

                                MoeinClass.Insert(
                                    tdesc, 0, cashMoney, (int)DBTables.CS, customerID, (int)DocTypes.PayChequeDocID, payChequeID,
                                    (int)DocTypes.SaleReturnDocID, saleReturnHeaderDoc);

                                // Same lookup as for received cheques: bestankarPayOrGetDoc must
                                // hold a row for this pay cheque ID.
                                MoeinClass.Insert(tdesc, cashMoney, 0, (int)DBTables.PayDoc,
                                                  (Guid)
                                                  bestankarPayOrGetDoc.Select("ChequeID = '" + payChequeID + "'")[0][
                                                      "BestankarDoc"], (int)DocTypes.PayChequeDocID, payChequeID,
                                    (int)DocTypes.SaleReturnDocID, saleReturnHeaderDoc);

                                var mdesc = "پرداخت دوباره چک پس از استرداد به طرف حساب (" +
                                             CSClass.GetCSName(customerID) + ")";
                                var stateofopertionItem =
                                    ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation
                                                                               .PardakhteCheckhayeEsterdadShodeKhodeman);
                                ChequeUtilityClass.InsertChequeHistory(payChequeID,
                                    stateofopertionItem,
                                    ChequeUtilityClass.ChequeOperation
                                        .PardakhteCheckhayeEsterdadShodeKhodeman, mdesc);
                                PayChequeClass.UpdateStateAndOperation(payChequeID,
                                    stateofopertionItem,
                                    ChequeUtilityClass.ChequeOperation.
                                        PardakhteCheckhayeEsterdadShodeKhodeman);

                                SaleReturnHeaderClass.InsertConChequeAndSaleReturnDoc(saleReturnHeaderDoc, payChequeID,
                                    Guid.Empty);
                            }
                        }

                    //پرداخت چکی که طرف حساب به فروشگاه داده است(چکی که در ابتدای سال کاری به طرف حساب بدهکار داده ایم)
                    if (payChequeCollection != null && payChequeCollection.Count > 0)
                    {
                        foreach (PayChequeClass chequeItem in payChequeCollection)
                        {
                            // Each new cheque is saved first; history, ledger entries and the link
                            // use the ID returned by the save.
                            var chequeResult = chequeItem.Save();
                            if (chequeResult.WorkProperly)
                            {
                                var chequeNumber = chequeItem.ChequeNumber;
                                var cashMoney = chequeItem.Amount;
                                var chequeDocNumber = PayChequeClass.GetPayCheque_ChequeDocNumber(chequeResult.InsertedRowID);
                                ChequeUtilityClass.InsertChequeHistory(chequeResult.InsertedRowID, ChequeUtilityClass.GetStateOfOperation(ChequeUtilityClass.ChequeOperation.PardakhteCheck), ChequeUtilityClass.ChequeOperation.PardakhteCheck, "پرداخت چک " + tarafMoeinStr);
                                var combineStringforMoein = " پرداخت چک به شماره چک " + chequeNumber + "، شماره ثبت " +
                                                            chequeDocNumber + "، " + tarafMoeinStr;
                                MoeinClass.Insert(
                                    combineStringforMoein, 0,
                                    cashMoney, (int)DBTables.CS, customerID, (int)DocTypes.PayChequeDocID, chequeResult.InsertedRowID, (int)DocTypes.SaleReturnDocID, saleReturnHeaderDoc);
                                MoeinClass.Insert(combineStringforMoein, cashMoney, 0, (int)DBTables.PayDoc,
                                                      BaseObjects.PayDocCheque, (int)DocTypes.PayChequeDocID, chequeResult.InsertedRowID, (int)DocTypes.SaleReturnDocID, saleReturnHeaderDoc);

                                SaleReturnHeaderClass.InsertConChequeAndSaleReturnDoc(saleReturnHeaderDoc,
                                                                                  chequeResult.InsertedRowID,
                                                                                  Guid.Empty);
                            }
                            else
                                MyMessageBox.Show(chequeResult.Message, "خطا", MyMessageBoxIcon.Warning);
                        }
                    }
                }
                if (PayByCash > 0)
                {
                    var msg = string.Empty;
                    // Cash payment from the selected cash. Only the customer-side ledger entry is
                    // written here, and a failure shows the message.
                    MethodReturn rs1 = PayMoneyClass.Insert(customerID, Guid.Empty, Guid.Empty, PayByCash,
                                                            CashClass.SelectedCash, DateTime.Now,
                                                            tarafMoeinStr, false,
                                                            PayByCash, ref msg);
                    if (rs1.WorkProperly)
                        MoeinClass.Insert("پرداخت نقدی " + tarafMoeinStr, 0, PayByCash, (int)DBTables.CS, customerID,
                                          (int)DocTypes.SaleReturnDocID, saleReturnHeaderDoc,
                                          (int)DocTypes.PayMoneyDocID, rs1.InsertedRowID, Guid.Empty, true);
                    else
                        MyMessageBox.Show(rs1.Message, "خطا", MyMessageBoxIcon.Warning);
                }

                // پرداخت حواله       
                if (PayByBranch > 0)
                {
                    var msg = string.Empty;
                    // Transfer payment from fromBranch; on success, the customer entry also
                    // records the branch.
                    MethodReturn rs1 = PayOrderClass.Insert(customerID, Guid.Empty, Guid.Empty,
                                                            PayByBranch, fromBranch, DateTime.Now,
                                                            tarafMoeinStr, false,
                                                            PayByBranch, false, ref msg);
                    if (rs1.WorkProperly)
                        MoeinClass.Insert("پرداخت حواله " + tarafMoeinStr, 0, PayByBranch, (int)DBTables.CS, customerID,
                                          (int)DocTypes.SaleReturnDocID, saleReturnHeaderDoc, (int)DocTypes.PayOrderDocID,
                                          rs1.InsertedRowID, fromBranch, true);
                    else
                        MyMessageBox.Show(rs1.Message, "خطا", MyMessageBoxIcon.Warning);
                }

                // Only a positive credit amount goes back to the customer's credit.
                if (payByCredit > 0)
                    CSClass.ReturnCustomerCredit(customerID, payByCredit);
            }
        }

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer components and then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Builds the controls and wires the handlers: the toolbar buttons, the good box's
        /// GoodSelected and KeyDown, the grid's edit and key events, and the form's Load, Activated
        /// and FormClosing. The grid layout is loaded from resources. RefetchGrid and
        /// SetFormatOfCountColumn look up grid columns by the GridColumnsName names, so the layout
        /// or the bound table must supply those keys.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BuyReturnWithoutInvoiceForm));
            GridEXLayout gridEX1_DesignTimeLayout = new GridEXLayout();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.goodTextBox = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbStores = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label29 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nebTotalAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.txtCustomers = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.SuspendLayout();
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
            this.toolbar1.DeleteButtonVisible = true;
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
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = false;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = true;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(777, 37);
            this.toolbar1.TabIndex = 9;
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.SaveAndPrintButtonClick += new ValvoTo.UserControls.Global.SaveAndPrintEventHandler(this.toolbar1_SaveAndPrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // goodTextBox
            // 
            this.goodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBox.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBox.EnabledSearchButton = true;
            this.goodTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBox.IsSaleForm = false;
            this.goodTextBox.Location = new System.Drawing.Point(12, 6);
            this.goodTextBox.Name = "goodTextBox";
            this.goodTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBox.SearchChattelsGood = false;
            this.goodTextBox.SelectedGood = null;
            this.goodTextBox.ShortName = false;
            this.goodTextBox.ShowGoodsList = true;
            this.goodTextBox.Size = new System.Drawing.Size(753, 69);
            this.goodTextBox.TabIndex = 10;
            this.goodTextBox.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            this.goodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.goodTextBox_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.cmbStores);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.nebTotalAmount);
            this.panel1.Controls.Add(this.goodTextBox);
            this.panel1.Controls.Add(this.txtCustomers);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.gridEX1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(777, 444);
            this.panel1.TabIndex = 11;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(12, 81);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(338, 51);
            this.txtDescription.TabIndex = 245;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(352, 84);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 13);
            this.label15.TabIndex = 246;
            this.label15.Text = "توضیحات :";
            // 
            // cmbStores
            // 
            this.cmbStores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStores.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStores.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStores.FormattingEnabled = true;
            this.cmbStores.IsForce = true;
            this.cmbStores.Location = new System.Drawing.Point(414, 111);
            this.cmbStores.Name = "cmbStores";
            this.cmbStores.Property = null;
            this.cmbStores.Size = new System.Drawing.Size(221, 21);
            this.cmbStores.TabIndex = 243;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label29.Location = new System.Drawing.Point(636, 115);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(28, 13);
            this.label29.TabIndex = 244;
            this.label29.Text = "انبار:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(530, 418);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 114;
            this.label2.Text = "ریال";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(704, 418);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 113;
            this.label1.Text = "جمع مبلغ:";
            // 
            // nebTotalAmount
            // 
            this.nebTotalAmount.AllowDot = false;
            this.nebTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nebTotalAmount.IsForce = false;
            this.nebTotalAmount.IsNumber = false;
            this.nebTotalAmount.IsPhone = false;
            this.nebTotalAmount.Location = new System.Drawing.Point(558, 414);
            this.nebTotalAmount.MaxLength = 30;
            this.nebTotalAmount.Name = "nebTotalAmount";
            this.nebTotalAmount.Property = null;
            this.nebTotalAmount.RaiseEvent = true;
            this.nebTotalAmount.ReadOnly = true;
            this.nebTotalAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalAmount.Size = new System.Drawing.Size(142, 21);
            this.nebTotalAmount.TabIndex = 112;
            this.nebTotalAmount.Text = "0";
            this.nebTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebTotalAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtCustomers
            // 
            this.txtCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomers.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomers.CheckActivity = true;
            this.txtCustomers.FindMoreThanOne = false;
            this.txtCustomers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtCustomers.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
            this.txtCustomers.Location = new System.Drawing.Point(414, 81);
            this.txtCustomers.Name = "txtCustomers";
            this.txtCustomers.RaiseEvent = false;
            this.txtCustomers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCustomers.SearchPersonel = false;
            this.txtCustomers.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtCustomers.Size = new System.Drawing.Size(221, 26);
            this.txtCustomers.TabIndex = 110;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(636, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(123, 13);
            this.label7.TabIndex = 111;
            this.label7.Text = "طرف حساب کد/نام/تلفن:";
            // 
            // gridEX1
            // 
            this.gridEX1.AlternatingColors = true;
            this.gridEX1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridEX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEX1.ColumnAutoResize = true;
            gridEX1_DesignTimeLayout.LayoutString = resources.GetString("gridEX1_DesignTimeLayout.LayoutString");
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextControl;
            this.gridEX1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.GroupTotalRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.gridEX1.HeaderFormatStyle.FontSize = 10F;
            this.gridEX1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.KeepRowSettings = true;
            this.gridEX1.Location = new System.Drawing.Point(12, 146);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.RowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(214)))));
            this.gridEX1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridEX1.SettingsKey = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(753, 261);
            this.gridEX1.TabIndex = 11;
            this.gridEX1.TabStop = false;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX1.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEX1_CellEdited);
            this.gridEX1.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEX1_CellUpdated);
            this.gridEX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridEX1_KeyPress);
            // 
            // BuyReturnWithoutInvoiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 481);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "BuyReturnWithoutInvoiceForm";
            this.Text = "مرجوع کردن کالای بدون فاکتور";
            this.Activated += new System.EventHandler(this.BuyReturnWithoutInvoiceForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuyReturnWithoutInvoiceForm_FormClosing);
            this.Load += new System.EventHandler(this.BuyReturnWithoutInvoiceForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
