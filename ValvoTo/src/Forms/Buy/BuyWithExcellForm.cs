/*
 * Imports purchase invoice lines from Excel sheets or from rows typed into grids, checks them
 * against goods and supplier data, and saves them as one purchase header with one detail row per
 * good. Two DataTables hold the working lists: _dtMain is the invoice list shown in gridEX1, and
 * _dtReciveStore is a store-receipt list shown in gridEX2 in the second split pane. Both import
 * handlers read Sheet1 through OLE DB and merge repeated codes by adding counts, and each grid's
 * AddingRecord handler does the same merge for typed rows. btnShowDifferent_Click compares the two
 * lists, and rdoStoreFile_CheckedChanged copies unit prices from the main list into the receipt
 * list. btnOk_Click validates whichever list the radio buttons choose, asks for payment on a final
 * invoice, and then inserts the header followed by its details.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Store;
using ValvoTo.Properties;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Export;
using MyMessageBoxNamespace;
using System.Data.OleDb;
using System.IO;
using ValvoTo.Forms.CS;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Cheque;

namespace ValvoTo.Forms.Buy
{
    /// <summary>
    /// Only an instance built through Constructor is stored in the static field. A form built
    /// directly with the public constructor is not tracked, so a later Constructor call builds
    /// another one.
    /// </summary>
    public class BuyWithExcellForm : ForInheritForm
    {
        #region Constructor
        /// <summary>
        /// Holds the form that Constructor returns. It is null until the first call and is set back
        /// to null by OnClosed.
        /// </summary>
        private static BuyWithExcellForm _buyWithExcellFormInstance;

        /// <summary>
        /// Only the controls are built here. The data tables, grid bindings and store list are set
        /// up later in BuyWithExcellForm_Load, which InitializeComponent wires to the Load event.
        /// </summary>
        public BuyWithExcellForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only one instance is kept. A second call brings the open form to the front and does not
        /// build a new one. OnClosed clears the field so the next call builds a fresh form.
        /// </summary>
        public static BuyWithExcellForm Constructor()
        {
            if (_buyWithExcellFormInstance == null) 
            {
                _buyWithExcellFormInstance = new BuyWithExcellForm();
            }
            else
            {
                _buyWithExcellFormInstance.Activate();
            }
            return _buyWithExcellFormInstance;
        }
        #endregion

        #region Definition
        /// <summary>
        /// Starts true, so supplier selection is handled from the first event onward.
        /// </summary>
        private bool _bRaiseEvents = true;
        /// <summary>
        /// The invoice list has GoodCode, Count as a decimal, Amount as a whole unit price and
        /// Error. Load creates it, and each successful save replaces it with a new empty table.
        /// </summary>
        DataTable _dtMain = new DataTable();
        /// <summary>
        /// CreateReciveStoreTable replaces this table with a new object on load and on each receipt
        /// import. Code has to read the field again after those calls rather than keep an older
        /// reference.
        /// </summary>
        DataTable _dtReciveStore = new DataTable();
        #endregion

        #region Events
        /// <summary>
        /// The order matters here. The columns are added before binding so the grid gets the
        /// table's schema, and CreateReciveStoreTable runs before gridEX2 is bound because it
        /// replaces _dtReciveStore.
        /// </summary>
        private void BuyWithExcellForm_Load(object sender, EventArgs e)
        {
            // The date picker starts at today, and its value later becomes the header date passed
            // to BuyHeaderDocClass.Insert.
            pccManualDate.CurrentDate = DateTime.Now;
            // GoodCode has no type argument, so it is a string column, and every Select filter in
            // this form compares codes as text.
            _dtMain.Columns.Add("GoodCode");
            // Count is decimal, so fractional quantities such as 1.5 are kept. Amount is a long,
            // so a unit price is a whole number.
            _dtMain.Columns.Add("Count", typeof(decimal));
            _dtMain.Columns.Add("Amount", typeof(long));
            // btnOk_Click writes the error text for each row into this column during validation.
            _dtMain.Columns.Add("Error", typeof(string));
            gridEX1.DataSource = _dtMain;
            CreateReciveStoreTable();
            gridEX2.DataSource = _dtReciveStore;
            // A very large distance gives the whole width to the main grid while the receipt pane
            // is hidden. btnReciveStore_Click sets it back to half the width.
            splitContainer1.SplitterDistance = 10000;
            // While Panel2 is hidden, gridEX2 stays out of view until btnReciveStore_Click turns
            // the receipt pane on.
            splitContainer1.Panel2.Visible = false;
            // The store list is loaded through the same handler the refresh button uses.
            btnRefreshStore.PerformClick();
        }

        /// <summary>
        /// The store combo is bound again on each click. StoreName is shown, and StoreID is the
        /// value that btnOk_Click reads as the store of the invoice.
        /// </summary>
        private void btnRefreshStore_Click(object sender, EventArgs e)
        {
            cmbStores.DataSource = StoreClass.GetAllStores(false, true);
            cmbStores.DisplayMember = StoreClass.Fields.StoreName.ToString();
            // btnOk_Click uses SelectedValue only when it is a Guid and saves an empty store id
            // otherwise.
            cmbStores.ValueMember = StoreClass.Fields.StoreID.ToString();
        }

        private void nebSupplierCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. An unknown code clears the supplier fields and the marketer
            // list.
            if (e.KeyChar == (char) 13)
            {
                // GetSupplierID returns Guid.Empty when no supplier matches the typed number, and
                // that result takes the else branch.
                Guid id = CSClass.GetSupplierID((long) nebSupplierCode. Value);
                if (id != Guid.Empty)
                {
                    // Setting ItemType, SelectedID and Text fills the supplier box the same way a
                    // choice made in the box itself would.
                    txtSupplier.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                    txtSupplier.SelectedID = id;
                    txtSupplier.Text = CSClass.GetCSName(id);
                    // The handler is called directly so the balances, credit and marketer list
                    // refresh just as they do when the supplier box raises ItemSelected. The code
                    // passed in is the box's own text.
                    txtSupplier_ItemSelected(id, nebSupplierCode.Text);
                }
                else
                {
                    cmbMarketer.DataSource = null;
                    txtSupplier.Text = string.Empty;
                    nebReminderSupplierAccount.Value = 0;
                    lblSupplierState.Text = "/---";
                }
            }
        }

        /// <summary>
        /// Shows the account figures of the given supplier and reloads the marketer list.
        /// txtSupplier.ItemSelected raises it, and nebSupplierCode_KeyPress also calls it directly.
        /// </summary>
        private void txtSupplier_ItemSelected(Guid id, string code)
        {
            // The handler does nothing while _bRaiseEvents is false.
            if (!_bRaiseEvents) return;
            if (id != Guid.Empty)
            {
                long mande = 0;
                string state = string.Empty;
                // mande and state are filled by reference. mande is the signed balance, and state
                // is the text shown next to it.
                MoeinClass.GetReminderAccount(DBTables.CS, id, ref mande, ref state, false);
                // The number is shown without its sign, and lblSupplierState carries the
                // direction.
                nebReminderSupplierAccount.Text = Math.Abs(mande).ToString();
                lblSupplierState.Text = state;

                long mandeGhabl = 0;
                long ghabl = 0;
                long bed = 0;

                // The three values are filled by reference, and bed is the one shown in the credit
                // box.
                CSClass.GetSupplierCredit(id, ref mandeGhabl, ref ghabl, ref bed);
                nebOurCredit.Value = bed;

                // The cheque total returned for this supplier is added to the balance below to
                // give the combined figure.
                long cheque = CSClass.Get_GetChequeAmount(id);
                // A negative balance is treated as zero before the cheque total is added. With
                // mande -500 and cheques 200 the result is 200, a debtor. With mande 300 and
                // cheques 200 the result is 500.
                if (mande < 0)
                    mande = 0;
                var newMande = mande + cheque;
                // Exactly one of the three conditions below holds, so the state label is set every
                // time this branch runs.
                nebReminderAccountWithCheque.Text = Math.Abs(newMande).ToString();
                if (newMande < 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Creditor;
                if (newMande == 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Settle;
                if (newMande > 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Debtor;

            }
            // The code box is set even when id is empty, so it shows whatever code was passed in.
            nebSupplierCode.Text = code;
            // RefreshMarketers reads txtSupplier.SelectedID, not the id parameter, so the marketer
            // list follows whatever supplier the box holds.
            RefreshMarketers();
        }

        /// <summary>
        /// Runs on the supplier box's TextChange event. Only empty or whitespace text resets the
        /// code, both balance boxes, both state labels and the marketer list, and any other text
        /// leaves them as they are.
        /// </summary>
        private void txtSuppliers_TextChanged()
        {
            if (txtSupplier.Text.Trim() == string.Empty)
            {
                nebSupplierCode.Value = 0;
                nebReminderAccountWithCheque.Value = nebReminderSupplierAccount.Value = 0;
                lblReminderStateWithCheque.Text = lblSupplierState.Text = "---";
                cmbMarketer.DataSource = null;
                cmbMarketer.Text = string.Empty;
            }
        }

        /// <summary>
        /// Opens the supplier manager as a modal dialog and then adopts whatever supplier it
        /// reports in SentSupplierID.
        /// </summary>
        private void btnEditSupplier_Click(object sender, EventArgs e)
        {
            var frm = new ManageSupplierForm();
            // The unknown supplier placeholder is never sent for editing, so the form opens
            // without a selected supplier.
            if (txtSupplier.SelectedID != Guid.Empty && txtSupplier.SelectedID != BaseObjects.UnKnownSupplierID)
            {
                frm.SentSupplierID = txtSupplier.SelectedID;
            }
            // ShowDialog is called only when the dialog is not already disposed. SentSupplierID is
            // still read afterward in either case.
            if (!frm.IsDisposed)
            {
                frm.ShowDialog();
            }
            // The supplier chosen or edited in the dialog becomes the selected one on this form.
            if (frm.SentSupplierID != Guid.Empty)
            {
                txtSupplier.SelectedID = frm.SentSupplierID;
                // The name is read again from the database, so a rename made in the dialog shows
                // up in the supplier box.
                txtSupplier.Text = CSClass.GetCSName(frm.SentSupplierID);
            }
            // ShowDialog does not dispose a form when it closes, so the dialog is disposed here
            // once its result has been read.
            frm.Dispose();
        }

        /// <summary>
        /// Opens the marketer manager for the current supplier and passes the selected marketer id,
        /// or Guid.Empty when none is selected.
        /// </summary>
        private void btnEditMarketer_Click(object sender, EventArgs e)
        {
            // Marketers belong to a supplier, so nothing opens until a supplier is chosen.
            if (txtSupplier.SelectedID == Guid.Empty)
                return;
            Guid id = Guid.Empty;
            // SelectedValue can be null or some other type while the combo is unbound, so the type
            // check keeps the cast from throwing.
            if (cmbMarketer.SelectedValue is Guid)
                id = (Guid)cmbMarketer.SelectedValue;

            var frm = new ManageMarketerForm(txtSupplier.SelectedID, txtSupplier.Text, id);
            if (!frm.IsDisposed)
            {
                frm.ShowDialog();
            }
            // The list is reloaded before the returned marketer is selected, so a marketer that
            // was just created is in the list.
            RefreshMarketers();
            if (frm.MarketerID != Guid.Empty)
            {
                cmbMarketer.SelectedValue = frm.MarketerID;
            }
            // The dialog is disposed only after its MarketerID has been read.
            frm.Dispose();
        }

        /// <summary>
        /// Writes an empty workbook that has only the header row. Users fill in this template and
        /// load it back through btnSelectFile_Click.
        /// </summary>
        private void btnExcellFormat_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                // These three header names have to match exactly the names btnSelectFile_Click
                // checks, and the receipt import checks the first two of them.
                dt.Columns.Add("کد کالا");
                dt.Columns.Add("تعداد");
                dt.Columns.Add("فی واحد");

                // The dialog offers only .xls, which the import reads through the Jet provider
                // path.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Excel File {*.xls}|*.xls";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    GridEX gridEXTemp = new GridEX();
                    gridEXTemp.DataSource = dt;
                    // RetrieveStructure builds grid columns from the table, so the exporter has
                    // headers to write even though there are no rows.
                    gridEXTemp.RetrieveStructure();
                    // The exporter writes only the three header names. Sheet1 must stay the same
                    // as the name the import queries.
                    GridEXExporter GridEXExporter1 = new GridEXExporter { GridEX = gridEXTemp };
                    // With append set to false the writer replaces any existing file, and only its
                    // BaseStream is handed to the exporter.
                    System.IO.StreamWriter Str = new System.IO.StreamWriter(sfd.FileName, false, Encoding.UTF8);
                    GridEXExporter1.ExportMode = ExportMode.AllRows;
                    GridEXExporter1.IncludeChildTables = true;
                    GridEXExporter1.IncludeCollapsedRows = true;
                    GridEXExporter1.IncludeExcelProcessingInstruction = true;
                    GridEXExporter1.IncludeFormatStyle = true;
                    GridEXExporter1.IncludeHeaders = true;
                    GridEXExporter1.SheetName = "Sheet1";
                    GridEXExporter1.Export(Str.BaseStream);
                    // Closing the writer flushes the data and closes the file it opened.
                    Str.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure in building or writing the template is passed to
                // LogExceptions.LogThis, and no other message is shown here.
                LogExceptions.LogThis("BuyWithExcel", "GetExcelFormat", ex, true);
            }
        }

        /// <summary>
        /// Loads Sheet1 of the chosen workbook into _dtMain and merges it with the rows already in
        /// the list rather than replacing them.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "Excel File (*.xls)(*.xlsx)|*.xls;*.xlsx";
                if (open.ShowDialog() == DialogResult.OK)
                {
                    if (open.FileName != string.Empty)
                    {
                        string extension = Path.GetExtension(open.FileName);

                        OleDbConnection con;
                        // The provider is chosen by extension. A .xlsx file goes through the ACE
                        // 12.0 provider, and every other extension, .xls included, goes through
                        // Jet 4.0.
                        if (extension != null && extension.ToLower() == ".xlsx")
                        {
                            con = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + open.FileName + ";" + "Extended Properties=Excel 12.0;");
                        }
                        else
                        {
                            // HDR=YES makes the first row supply the column names that are checked
                            // below.
                            con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + open.FileName + ";" + "Extended Properties=\"Excel 8.0;HDR=YES\";");
                        }
                        // The sheet has to be named Sheet1, the same name the template export
                        // writes. A file without that sheet throws and ends in the format message
                        // below.
                        OleDbDataAdapter oda = new OleDbDataAdapter("SELECT * FROM [Sheet1$]", con);
                        DataTable dt = new DataTable();
                        // Fill opens and closes the connection itself, so the connection is never
                        // opened directly here.
                        oda.Fill(dt);
                        // A sheet is read only when it has exactly these three header names and no
                        // other column. Any other layout adds nothing and shows no message.
                        if (dt.Columns.Count == 3 && dt.Columns["کد کالا"] != null && dt.Columns["تعداد"] != null && dt.Columns["فی واحد"] != null)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                string code = dt.Rows[i]["کد کالا"].ToString();
                                decimal count;
                                // TryParse leaves count at 0 for a blank or non-numeric cell, and
                                // the row is still added. btnOk_Click later reports a zero count
                                // as an error.
                                decimal.TryParse(dt.Rows[i]["تعداد"].ToString(), out count);
                                long amount;
                                // A decimal price such as 12.5 fails long.TryParse and becomes 0,
                                // and btnOk_Click then treats that row as a possible gift.
                                long.TryParse(dt.Rows[i]["فی واحد"].ToString(), out amount);
                                // Single quotes are doubled so a code that contains an apostrophe
                                // is matched as plain text inside the DataTable filter expression.
                                var row = _dtMain.Select("GoodCode = '" + code.Replace("'", "''") + "'");
                                if (row.Length > 0)
                                {
                                    decimal oldCount;
                                    decimal.TryParse(row[0]["Count"].ToString(), out oldCount);
                                    // A stored count of zero or blank is taken as one before the
                                    // new quantity is added, so a stored 0 plus a file quantity of
                                    // 3 gives 4. On a repeated code only the quantity is merged;
                                    // the unit price from the later row is dropped and the first
                                    // row's price is kept.
                                    if (oldCount == 0)
                                        oldCount = 1;
                                    row[0]["Count"] = oldCount + count;
                                }
                                else
                                {
                                    // A code seen for the first time keeps both its count and its
                                    // unit price from the sheet.
                                    var newRow = _dtMain.NewRow();
                                    newRow["GoodCode"] = code;
                                    newRow["Count"] = count;
                                    newRow["Amount"] = amount;
                                    _dtMain.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("BuyWithExcellForm", "btnSelectFile_Click", ex, true);
                // Every failure lands here, including a missing OLE DB provider, and the user is
                // always asked to save the file in the 97-2003 format.
                MyMessageBox.Show("لطفا فایل را با فرمت 97-2003 ذخیره نمایید", "فرمت فایل", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates the chosen list row by row and writes each row's error text back to its grid.
        /// Only when every row passes does it build totals, ask for payment and insert the header
        /// and then the details. Any exception is caught and passed to LogExceptions.LogThis.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                #region Check Year
                // Nothing can be saved into an inactive financial year.
                if (!AccountYearClass.Active)
                {
                    MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }
                #endregion

                // resultGood starts true, and each failed check sets it to false. Nothing sets it
                // back, so one failure anywhere blocks the save.
                bool resultGood = true;
                if (txtSupplier.SelectedID == Guid.Empty)
                {
                    MyMessageBox.Show("لطفا تامین کننده را مشخص نمایید ", "تعداد", MyMessageBoxIcon.Warning);
                    resultGood = false;
                }

                // Without a supplier, or with an empty main list, nothing is validated, and the
                // supplier warning is the only message shown.
                if ((resultGood) && (_dtMain != null) && (_dtMain.Rows.Count > 0))
                {
                    DataTable dt;
                    // Either the main list or the receipt list is validated and saved, chosen by
                    // the radio buttons, and the other list is ignored.
                    if (rdoImportMainFile.Checked)
                        dt = _dtMain.Copy();
                    else
                        dt = _dtReciveStore.Copy();
                   
                    // GoodID is set only for codes that resolve to exactly one good. The save loop
                    // casts it, which relies on every row having passed that lookup.
                    dt.Columns.Add("GoodID", typeof(Guid));
                    dt.Columns.Add("RowTotalPrice", typeof(long));
                    dt.Columns.Add("IsGift", typeof(bool));

                    // The copy has the same rows in the same order as the table it came from, so
                    // index i is also used to write each error back to the source table the grid
                    // shows.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string error = string.Empty;
                        // ToString on a DBNull cell gives an empty string, so a blank code cell
                        // reaches the empty-code check.
                        string code = dt.Rows[i]["GoodCode"].ToString();
                        if (code == string.Empty)
                        {
                            // Errors are put in front of any earlier text with a trailing slash,
                            // so the last check that fails is read first, for example "wrong
                            // code/wrong count/".
                            error = "لطفا کد کالا را وارد نمایید/" + error;
                            resultGood = false;
                        }
                        decimal count;
                        // The cell's text is parsed again, which works for values typed into the
                        // grid and for values read as strings from the sheet.
                        decimal.TryParse(dt.Rows[i]["Count"].ToString(), out count);
                        long amount;
                        long.TryParse(dt.Rows[i]["Amount"].ToString(), out amount);

                        // A count that was blank or not a number was parsed to 0 above, so it is
                        // rejected here together with an explicit 0.
                        if (count == 0)
                        {
                            error = "تعداد نادرست است/" + error;
                            resultGood = false;
                        }
                        // A price that is missing or can't be parsed also reads as 0, so it leads
                        // to the same gift question. The question is asked once for each such row,
                        // and answering No marks that row as an error.
                        if (amount == 0)
                        {
                            if (MyMessageBox.Show("قیمت کالای کد (" + code + ") صفر است، آیا کالا هدیه میباشد؟", "تعداد", MyMessageBoxButton.YesNo,
                                MyMessageBoxIcon.Question) == DialogResult.No)
                            {
                                error = "فی واحد نادرست است/" + error;
                                resultGood = false;
                            }
                            else
                                dt.Rows[i]["IsGift"] = true;
                        }
                        else
                        {
                            dt.Rows[i]["IsGift"] = false;
                        }

                        // resultGood is shared by all rows and never turns back to true, so after
                        // the first bad row no later row gets a RowTotalPrice. This causes no harm
                        // because nothing is saved unless every row passes.
                        if (resultGood)
                        {
                            // count is decimal and amount is long, so the product is decimal
                            // before it is stored in the long column. For example, 2.5 × 1000
                            // stores 2500.
                            dt.Rows[i]["RowTotalPrice"] = count*amount;
                        }

                        bool mySelect = false;
                        // When no id is returned, mySelect tells the two cases apart: true means
                        // more than one good has this code, false means no good has it.
                        Guid gID = Good.GetGoodsByCode(code, ref mySelect, false);
                        // A code that matches no good and a code that matches several goods both
                        // stop the save, and they differ only in the message.
                        if (gID == Guid.Empty)
                        {
                            if (!mySelect) error = "کد کالا نادرست است/" + error;
                            else error = "بیش از یک کالا با این کد وجود دارد/" + error;
                            resultGood = false;
                        }
                        else
                        {
                            dt.Rows[i]["GoodID"] = gID;
                        }
                        if (rdoImportMainFile.Checked)
                        {
                            // The Error column is made visible on the grid of the list being
                            // checked. An empty error string overwrites any text left from an
                            // earlier attempt, so a row fixed since then is cleared.
                            gridEX1.RootTable.Columns["Error"].Visible = true;
                            _dtMain.Rows[i]["Error"] = error;
                        }
                        else
                        {
                            gridEX2.RootTable.Columns["Error"].Visible = true;
                            _dtReciveStore.Rows[i]["Error"] = error;
                        }
                    }

                    #region Save

                    if (resultGood)
                    {
                        // all is the invoice total passed to the payment form and to the header,
                        // and tedad is the total quantity passed to each detail row.
                        long all = 0;
                        decimal tedad = 0;
                        // These columns are added only after every row has passed the checks.
                        dt.Columns.Add("GoodGroupID", typeof(Guid));
                        dt.Columns.Add("GoodName", typeof (string));

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // The cast holds because a row can reach this loop only after it
                            // passed the lookup that set GoodID.
                            Good good = Good.Load((Guid)dt.Rows[i]["GoodID"]);
                            if (good != null)
                            {
                                dt.Rows[i]["GoodGroupID"] = good.GroupID;
                                dt.Rows[i]["GoodName"] = good.GoodName;
                                // Count and Amount are parsed again from the copy, and their
                                // product is what goes into the header total.
                                decimal con;
                                decimal.TryParse(dt.Rows[i]["Count"].ToString(), out con);
                                long amout;
                                long.TryParse(dt.Rows[i]["Amount"].ToString(), out amout);
                                // Each row total is cut to a whole number before it is added, so
                                // 1.5 × 333 = 499.5 adds 499. tedad is the sum of all counts and
                                // is passed unchanged to every detail row.
                                all += (long) (con*amout);
                                tedad += con;
                            }
                            else
                            {
                                // A good that was found by code but can't be loaded stops the save
                                // before any payment form is shown.
                                MyMessageBox.Show("کالایی با کد (" + dt.Rows[i]["GoodCode"] + ") و شناسه (" + dt.Rows[i]["GoodID"] + ") یافت نشد",
                                    "تعداد", MyMessageBoxIcon.Warning);
                                resultGood = false;
                                break;
                            }
                        }

                        if (resultGood)
                        {
                            // These start empty or zero and are also the starting values passed
                            // into PayMethodForm. Only an OK from that form replaces them.
                            Guid cashID = Guid.Empty;
                            Guid branchID = Guid.Empty;
                            DataTable chequeIDs = null;
                            DataTable bestankarGetOrPayDoc = null;
                            PayChequeCollection payableChequeCollection = new PayChequeCollection();

                            long payByCash = 0;
                            long payByBranch = 0;
                            long payByCheque = 0;
                            long payByCredit = 0;
                            string nowDate = string.Empty;
                            // nowDate receives today's date in the Persian calendar and is used
                            // only in the text that describes the payment.
                            UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref nowDate, DateTime.Now);
                            // Only a final invoice opens the payment form. A pending invoice is
                            // saved with every payment amount at zero and no cash, branch or
                            // cheque ids. Cancelling the payment form stops the save and leaves
                            // both grids as they are.
                            if (rdoIsNotOrder.Checked)
                            {
                                #region Sanad
                                // The payment form gets the invoice total all as the amount to
                                // settle, the supplier id and the Buy caller type. Its description
                                // joins a fixed prefix with nowDate.
                                var frmSanad = new PayMethodForm(branchID, chequeIDs, payByCash, payByBranch, payByCredit, all, PayChequeUserControl.CalledBy.Buy,
                                System.Guid.Empty, "فاکتور خرید در تاریخ " + nowDate, txtSupplier.SelectedID, Guid.Empty, Guid.Empty, payableChequeCollection, bestankarGetOrPayDoc);
                                // Only DialogResult.OK copies the chosen cash, branch, cheque and
                                // credit amounts and ids back into the locals used by the header
                                // insert.
                                if (frmSanad.ShowDialog() == DialogResult.OK)
                                {
                                    cashID = frmSanad.CashID;
                                    branchID = frmSanad.BranchID;
                                    chequeIDs = frmSanad.ChequeIDs;
                                    payableChequeCollection = frmSanad.PayCheques;
                                    bestankarGetOrPayDoc = frmSanad.BestankarGetOrPayDoc;
                                    payByCash = frmSanad.PayByCash;
                                    payByBranch = frmSanad.PayByBranch;
                                    payByCheque = frmSanad.PayByCheque;
                                    payByCredit = frmSanad.PayByCredit;
                                    frmSanad.Dispose();
                                }
                                else
                                {
                                    resultGood = false;
                                }
                                #endregion
                            }

                            if (resultGood)
                            {
                                // The header insert fills tranID and inserted by reference, and
                                // tranID is what links the detail rows to the header.
                                Guid tranID = Guid.Empty;
                                long inserted = 0;
                                // With no marketer selected, the unknown marketer placeholder is
                                // saved.
                                Guid marketerID = BaseObjects.UnKnownMarketerID;
                                // A Guid.Empty value from the combo also counts as no selection
                                // and leaves the placeholder marketer in place.
                                if (cmbMarketer.SelectedValue is Guid && (Guid)cmbMarketer.SelectedValue != Guid.Empty)
                                    marketerID = (Guid)cmbMarketer.SelectedValue;
                                // storeID stays empty when no store is selected.
                                Guid storeID = Guid.Empty;
                                if (cmbStores.SelectedValue is Guid)
                                    storeID = (Guid)cmbStores.SelectedValue;

                                // The header date is taken from the invoice date picker, and its
                                // description is the fixed text for import from Excel.
                                MethodReturn result = BuyHeaderDocClass.Insert((long)nebManualDocNumber.Value,
                                    txtSupplier.SelectedID, marketerID, all,
                                    0, 0, 0, pccManualDate.CurrentDate, cashID, branchID, payByCash, payByBranch,
                                    payByCheque, payByCredit, 0, "ورود از اکسل", storeID, rdoIsOrder.Checked,
                                    ref tranID, chequeIDs, bestankarGetOrPayDoc, payableChequeCollection,
                                    ref inserted);

                                // result2 is created before the loop, so the check after it can
                                // read WorkProperly even when the header insert fails and no
                                // detail row is inserted.
                                MethodReturn result2 = new MethodReturn();
                                if (result.WorkProperly)
                                {
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        // These casts hold because every row passed both the
                                        // lookup and the load steps that set these columns.
                                        Guid goodGroupID = (Guid)dt.Rows[i]["GoodGroupID"];
                                        Guid goodID = (Guid)dt.Rows[i]["GoodID"];
                                        string goodName = dt.Rows[i]["GoodName"].ToString();
                                        long amount;
                                        long.TryParse(dt.Rows[i]["Amount"].ToString(), out amount);
                                        decimal count;
                                        decimal.TryParse(dt.Rows[i]["Count"].ToString(), out count);
                                        long rowTotal;
                                        // RowTotalPrice was set during validation, and its value
                                        // is read back here as text and parsed.
                                        long.TryParse(dt.Rows[i]["RowTotalPrice"].ToString(), out rowTotal);
                                        bool isGift;
                                        // IsGift was set on every row that reached the save, true
                                        // for an accepted zero price and false otherwise, so
                                        // bool.TryParse reads it from its text.
                                        bool.TryParse(dt.Rows[i]["IsGift"].ToString(), out isGift);
                                        Guid batchNumberID = Guid.Empty;
                                        // i is the position of the row inside the invoice. tranID
                                        // and InsertedRowID, both returned by the header insert,
                                        // tie each detail row to that header.
                                        result2 = BuyDetailDocClass.Insert(i, tranID, result.InsertedRowID, goodGroupID,
                                            goodID, amount, count, 0, 0, rowTotal, txtSupplier.SelectedID,
                                            rdoIsOrder.Checked, isGift,
                                            storeID, goodName, tedad, 0, true, batchNumberID
                                            );
                                        // The loop stops at the first detail row that fails and
                                        // marks the whole save as failed. The server message is
                                        // shown when there is one, and a generic text otherwise.
                                        if (!result2.WorkProperly)
                                        {
                                            // result is marked as failed as well, so both results
                                            // record that the invoice is incomplete.
                                            result.WorkProperly = false;
                                            if (result2.Message != string.Empty)
                                            {
                                                MyMessageBox.Show(result2.Message, "خطا", MyMessageBoxIcon.Error);
                                            }
                                            else
                                            {
                                                MyMessageBox.Show(MyStrings.Default.SaveDocStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                                            }
                                            break;
                                        }
                                    }
                                }
                                // The success message and the reset depend on the result of the
                                // last detail insert.
                                if (result2.WorkProperly)
                                {
                                    MyMessageBox.Show("عملیات ذخیره با موفقیت انجام شد", "ذخیره فاکتور", MyMessageBoxIcon.Information);
                                    // After a successful save only the main list is replaced with
                                    // an empty table of the same columns. The receipt list and its
                                    // grid keep their rows.
                                    _dtMain = new DataTable();
                                    _dtMain.Columns.Add("GoodCode");
                                    _dtMain.Columns.Add("Count", typeof(decimal));
                                    _dtMain.Columns.Add("Amount", typeof(long));
                                    _dtMain.Columns.Add("Error", typeof(string));
                                    gridEX1.DataSource = _dtMain;
                                }
                            }
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("BuyWithExcell", "Insert", ex, true);
            }
        }

        /// <summary>
        /// Toggles the receipt pane. The first click opens it next to the main grid, and the next
        /// click hides it again.
        /// </summary>
        private void btnReciveStore_Click(object sender, EventArgs e)
        {
            // The enabled state of the difference button also records whether the receipt pane is
            // open, and the other three settings follow it.
            btnShowDifferent.Enabled = !btnShowDifferent.Enabled;
            // The scanning checkbox is shown only while the receipt pane is open.
            chkAddRowAfterReadGoodCode.Visible = !chkAddRowAfterReadGoodCode.Visible;
            if (btnShowDifferent.Enabled)
            {
                // Half the container width splits the two grids evenly. For example, a width of
                // 899 puts the splitter at 449.
                splitContainer1.SplitterDistance = splitContainer1.Width / 2;
            }
            else
            {
                splitContainer1.SplitterDistance = 10000;
            }
            splitContainer1.Panel2.Visible = !splitContainer1.Panel2.Visible;
        }

        /// <summary>
        /// Loads Sheet1 of the chosen workbook into a fresh receipt list. Repeated codes inside the
        /// file are merged by count.
        /// </summary>
        private void btnReciveStoreExcell_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "Excel File (*.xls)(*.xlsx)|*.xls;*.xlsx";
                if (open.ShowDialog() == DialogResult.OK)
                {
                    if (open.FileName != string.Empty)
                    {
                        string extension = Path.GetExtension(open.FileName);

                        OleDbConnection con;
                        if (extension != null && extension.ToLower() == ".xlsx")
                        {
                            con = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + open.FileName + ";" + "Extended Properties=Excel 12.0;");
                        }
                        else
                        {
                            con = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + open.FileName + ";" + "Extended Properties=\"Excel 8.0;HDR=YES\";");
                        }
                        // The receipt import reads the same Sheet1 name as the main import.
                        OleDbDataAdapter oda = new OleDbDataAdapter("SELECT * FROM [Sheet1$]", con);
                        DataTable dt = new DataTable();
                        oda.Fill(dt);
                        // The receipt table is rebuilt before the file is read, so earlier receipt
                        // rows are dropped, even when the file is then rejected. The Amount column
                        // is added again below while receipt-file mode is chosen.
                        CreateReciveStoreTable();
                        // A receipt file must have exactly the two columns "code" and "count". A
                        // third column such as a price makes the whole file be rejected.
                        if (dt.Columns.Count == 2 && dt.Columns["کد کالا"] != null && dt.Columns["تعداد"] != null)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                string code = dt.Rows[i]["کد کالا"].ToString();
                                decimal count;
                                decimal.TryParse(dt.Rows[i]["تعداد"].ToString(), out count);
                                // Repeated codes in the receipt file are merged the same way as in
                                // btnSelectFile_Click, with a stored zero taken as one.
                                var row = _dtReciveStore.Select("GoodCode = '" + code.Replace("'", "''") + "'");
                                if (row.Length > 0)
                                {
                                    decimal oldCount;
                                    decimal.TryParse(row[0]["Count"].ToString(), out oldCount);
                                    if (oldCount == 0)
                                        oldCount = 1;
                                    row[0]["Count"] = oldCount + count;
                                }
                                else
                                {
                                    // Receipt rows get no price here, and Amount is filled only by
                                    // rdoStoreFile_CheckedChanged.
                                    var newRow = _dtReciveStore.NewRow();
                                    newRow["GoodCode"] = code;
                                    newRow["Count"] = count;
                                    _dtReciveStore.Rows.Add(newRow);
                                }
                            }
                        }
                        else
                        {
                            MyMessageBox.Show("فایل اکسل درست نمیباشد، فایل باید شامل دو ستون به نام (کد کالا) و (تعداد) باشد", "خطا", MyMessageBoxIcon.Error);
                        }
                        // A radio button that is already checked raises no event, so the handler
                        // is called directly to add Amount to the rebuilt table and copy prices
                        // again.
                        if (rdoStoreFile.Checked)
                            rdoStoreFile_CheckedChanged(sender, e);
                        // The grid is unbound and bound again because _dtReciveStore is now a new
                        // table object.
                        gridEX2.DataSource = null;
                        gridEX2.DataSource = _dtReciveStore;
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing provider, a missing Sheet1 and any other failure all end in the same
                // format message.
                LogExceptions.LogThis("BuyWithExcellForm", "btnSelectFile_Click", ex, true);
                MyMessageBox.Show("لطفا فایل را با فرمت 97-2003 ذخیره نمایید", "فرمت فایل", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This box is visible only while the receipt pane is open and affects only gridEX2.
        /// </summary>
        private void chkAddRowAfterReadGoodCode_CheckedChanged(object sender, EventArgs e)
        {
            // When this box is checked, Enter stays inside the receipt grid instead of moving
            // focus to the next control.
            if (chkAddRowAfterReadGoodCode.Checked)
                gridEX2.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            else
                gridEX2.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextControl;
        }

        /// <summary>
        /// A code that is already in the list is not added again. Its count is added to the
        /// existing row, with a blank or zero count on either side taken as one, so existing 2 plus
        /// a blank count gives 3. The new row is then cancelled.
        /// </summary>
        private void gridEX1_AddingRecord(object sender, CancelEventArgs e)
        {
            try
            {
                if (_dtMain != null)
                {
                    // The code is read from the grid's current row before that row is committed,
                    // so any match in _dtMain is an earlier row.
                    string code = gridEX1.CurrentRow.Cells["GoodCode"].Value.ToString();
                    var row = _dtMain.Select("GoodCode = '" + code.Replace("'", "''") + "'");
                    if (row.Length > 0)
                    {
                        decimal myCount;
                        decimal.TryParse(gridEX1.CurrentRow.Cells["Count"].Value.ToString(), out myCount);
                        if (myCount == 0)
                            myCount = 1;
                        decimal oldCount;
                        decimal.TryParse(row[0]["Count"].ToString(), out oldCount);
                        if (oldCount == 0)
                            oldCount = 1;
                        row[0]["Count"] = oldCount + myCount;
                        e.Cancel = true;
                        // Clearing the code cell and cancelling the edit leave the new-row line
                        // empty for the next entry.
                        gridEX1.CurrentRow.Cells["GoodCode"].Value = string.Empty;
                        gridEX1.CancelCurrentEdit();
                    }
                    else
                    {
                        // A new code with no count starts at 1.
                        if (gridEX1.CurrentRow.Cells["Count"].Value == null || gridEX1.CurrentRow.Cells["Count"].Value.ToString() == string.Empty)
                        {
                            gridEX1.CurrentRow.Cells["Count"].Value = 1;
                        }
                    }
                    // The cursor goes back to the first column, ready for the next code.
                    gridEX1.Col = 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading the current row's cells is caught and passed to
                // LogExceptions.LogThis.
                LogExceptions.LogThis("BuyWithExcel", "gridEX2_AddingRecord", ex, true);
            }
        }

        /// <summary>
        /// Less means the main list has more than the receipt, and More means the receipt has more.
        /// Main 10 against receipt 7 gives Less 3. A code found in only one list is listed with its
        /// full count and a note. Only the first matching row is compared.
        /// </summary>
        private void btnShowDifferent_Click(object sender, EventArgs e)
        {
            // Builds a table of differences between the two lists and shows it in a dialog. The
            // Less, More and Desc columns are untyped, so they hold values as text.
            if (_dtReciveStore != null && _dtMain != null)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("GoodCode");
                dt.Columns.Add("Less");
                dt.Columns.Add("More");
                dt.Columns.Add("Desc");
                // The first pass walks the main list. Equal counts add no row, so only codes whose
                // counts differ or that are missing from the receipt appear.
                for (int i = 0; i < _dtMain.Rows.Count; i++)
                {
                    string code = _dtMain.Rows[i]["GoodCode"].ToString();
                    decimal count;
                    decimal.TryParse(_dtMain.Rows[i]["Count"].ToString(), out count);
                    var row = _dtReciveStore.Select("GoodCode = '" + code.Replace("'", "''") + "'");
                    if (row.Length > 0)
                    {
                        decimal oldCount;
                        decimal.TryParse(row[0]["Count"].ToString(), out oldCount);
                        if (oldCount < count)
                        {
                            var rowMore = dt.NewRow();
                            rowMore["GoodCode"] = code;
                            rowMore["Less"] = count - oldCount;
                            dt.Rows.Add(rowMore);
                        }
                        if (oldCount > count)
                        {
                            var rowMore = dt.NewRow();
                            rowMore["GoodCode"] = code;
                            // Main 4 against receipt 6 gives More 2.
                            rowMore["More"] = oldCount - count;
                            dt.Rows.Add(rowMore);
                        }
                    }
                    else
                    {
                        var rowMore = dt.NewRow();
                        rowMore["GoodCode"] = code;
                        // A code missing from the receipt reports its whole main count under Less.
                        rowMore["Less"] = count;
                        rowMore["Desc"] = "در لیست رسید انبار وجود ندارد";
                        dt.Rows.Add(rowMore);
                    }
                }

                // This second pass adds only the codes that appear in the receipt but not in the
                // main list. Codes found in both were already handled by the first loop.
                for (int i = 0; i < _dtReciveStore.Rows.Count; i++)
                {
                    string code = _dtReciveStore.Rows[i]["GoodCode"].ToString();
                    decimal count;
                    decimal.TryParse(_dtReciveStore.Rows[i]["Count"].ToString(), out count);
                    var row = _dtMain.Select("GoodCode = '" + code.Replace("'", "''") + "'");
                    if (row.Length == 0)
                    {
                        var rowMore = dt.NewRow();
                        rowMore["GoodCode"] = code;
                        rowMore["More"] = count;
                        rowMore["Desc"] = "در لیست اکسل وجود ندارد";
                        dt.Rows.Add(rowMore);
                    }
                }

                // The differences table is handed to ShowDifferentForm, which is shown modally.
                var frm = new ShowDifferentForm(dt);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// This works like gridEX1_AddingRecord, applied to the receipt list.
        /// </summary>
        private void gridEX2_AddingRecord(object sender, CancelEventArgs e)
        {
            try
            {
                if (_dtReciveStore != null)
                {
                    // The receipt grid's current row is read before it is committed, so any match
                    // in _dtReciveStore is an earlier row.
                    string code = gridEX2.CurrentRow.Cells["GoodCode"].Value.ToString();
                    var row = _dtReciveStore.Select("GoodCode = '" + code.Replace("'", "''") + "'");
                    if (row.Length > 0)
                    {
                        decimal myCount;
                        decimal.TryParse(gridEX2.CurrentRow.Cells["Count"].Value.ToString(), out myCount);
                        if (myCount == 0)
                            myCount = 1;
                        decimal oldCount;
                        decimal.TryParse(row[0]["Count"].ToString(), out oldCount);
                        if (oldCount == 0)
                            oldCount = 1;
                        row[0]["Count"] = oldCount + myCount;
                        e.Cancel = true;
                        // Clearing the code and cancelling the edit leave the new-row line empty,
                        // which suits entering codes one after another.
                        gridEX2.CurrentRow.Cells["GoodCode"].Value = string.Empty;
                        gridEX2.CancelCurrentEdit();
                    }
                    else
                    {
                        if (gridEX2.CurrentRow.Cells["Count"].Value == null || gridEX2.CurrentRow.Cells["Count"].Value.ToString() == string.Empty)
                        {
                            gridEX2.CurrentRow.Cells["Count"].Value = 1;
                        }
                    }
                    gridEX2.Col = 0;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("BuyWithExcel", "gridEX2_AddingRecord", ex, true);
            }
        }

        /// <summary>
        /// Answering Yes lets the close go on, and OnClosed then clears the single stored instance.
        /// </summary>
        private void BuyWithExcellForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing asks for confirmation only while one of the lists still holds rows.
            if ((_dtMain != null && _dtMain.Rows.Count > 0) || (_dtReciveStore != null && _dtReciveStore.Rows.Count > 0))
            {
                if (MyMessageBox.Show("از بستن فرم اطمینان دارید؟", "خروج", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void rdoStoreFile_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when this option is checked and when it is cleared, so the
            // Amount column is added only once. A unit price is copied only when the code occurs
            // exactly once in the main list. Other rows keep an empty price, and saving then asks
            // whether they are gifts.
            if (_dtReciveStore.Columns["Amount"] == null)
                _dtReciveStore.Columns.Add("Amount", typeof (long));
            if (_dtMain != null && _dtMain.Rows.Count > 0)
            {
                for (int i = 0; i < _dtReciveStore.Rows.Count; i++)
                {
                    string code = _dtReciveStore.Rows[i]["GoodCode"].ToString();
                    var row = _dtMain.Select("GoodCode = '" + code.Replace("'", "''") + "'");
                    if (row.Length == 1)
                    {
                        // The main row's Amount is copied as it is, so a main row with no price
                        // leaves the receipt price empty as well.
                        _dtReciveStore.Rows[i]["Amount"] = row[0]["Amount"];
                    }
                }
            }
            // The handler runs both when the option is checked and when it is cleared, so the
            // Amount column stays visible after switching back to the main list.
            gridEX2.RootTable.Columns["Amount"].Visible = true;
            // Binding again makes the grid take up the Amount column that was added to the table
            // after it was bound.
            gridEX2.DataSource = null;
            gridEX2.DataSource = _dtReciveStore;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The list is emptied first, so with no supplier selected it stays empty.
        /// </summary>
        void RefreshMarketers()
        {
            cmbMarketer.DataSource = null;
            cmbMarketer.Text = string.Empty;
            if (txtSupplier.SelectedID != Guid.Empty)
            {
                cmbMarketer.DataSource = CSClass.GetAllMarketer(txtSupplier.SelectedID);
                // FullName is the display text. MarketerID is the value that btnOk_Click and
                // btnEditMarketer_Click read as a Guid.
                cmbMarketer.DisplayMember = "FullName";
                cmbMarketer.ValueMember = MarketerClass.Fields.MarketerID.ToString();
            }
        }

        /// <summary>
        /// Builds an empty receipt table with GoodCode, Count and Error. Its callers bind the new
        /// table to gridEX2 themselves.
        /// </summary>
        void CreateReciveStoreTable()
        {
            _dtReciveStore = new DataTable();
            _dtReciveStore.Columns.Add("GoodCode");
            _dtReciveStore.Columns.Add("Count", typeof(decimal));
            _dtReciveStore.Columns.Add("Error", typeof(string));
            // The new table has no Amount column, and the grid column stays hidden until
            // rdoStoreFile_CheckedChanged adds and fills it.
            gridEX2.RootTable.Columns["Amount"].Visible = false;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// این رویداد زمانی فراخوانی می شود که فرم بسته شود
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // The static field is cleared after disposal, so Constructor never returns a disposed
            // form.
            if (_buyWithExcellFormInstance != null) 
            {
                // Dispose(true) runs the override below, which releases the components container
                // and then the base form.
                _buyWithExcellFormInstance.Dispose(true);
            }
            _buyWithExcellFormInstance = null;
            base.OnClosed(e);
        }
        #endregion

        #region Component Methods
        /// <summary>
        /// پاک کردن منابع استفاده شده
        /// </summary>
        /// <param name="disposing">true چنانچه منابع مدیریت شده باید از بین بروند وگرنه false است.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call. Managed components are released only
            // in that case.
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        /// <summary>
        /// Top group that holds the supplier and marketer pickers and the three read-only balance
        /// boxes.
        /// </summary>
        private Janus.Windows.EditControls.UIGroupBox grpSupplier;
        /// <summary>
        /// Read-only box that shows bed from CSClass.GetSupplierCredit.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebOurCredit;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Supplier picker. Its SelectedID is the supplier saved on the invoice and the one every
        /// balance and marketer lookup uses.
        /// </summary>
        private ValvoTo.UserControls.Global.ListTextBoxUserControl txtSupplier;
        /// <summary>
        /// Read-only box that shows the balance plus cheques without a sign, while
        /// lblReminderStateWithCheque carries the state text.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderAccountWithCheque;
        private System.Windows.Forms.Label lblReminderStateWithCheque;
        private System.Windows.Forms.Label label37;
        /// <summary>
        /// Bound by RefreshMarketers, and left empty while no supplier is selected.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbMarketer;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminderSupplierAccount;
        private System.Windows.Forms.Label lblSupplierState;
        /// <summary>
        /// Numeric supplier code. Pressing Enter looks the supplier up and fills the picker.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebSupplierCode;
        private System.Windows.Forms.Label label32;
        private Janus.Windows.EditControls.UIButton btnEditMarketer;
        private Janus.Windows.EditControls.UIButton btnEditSupplier;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label lblCompany;
        private Janus.Windows.EditControls.UIButton btnExcellFormat;
        private Janus.Windows.EditControls.UIButton btnSelectFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Janus.Windows.EditControls.UIButton btnOk;
        /// <summary>
        /// Grid over _dtMain. Its AddingRecord handler merges typed duplicate codes into the
        /// existing row.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        /// <summary>
        /// Store list filled by btnRefreshStore_Click. Its selected id goes to the header and to
        /// every detail row.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbStores;
        private System.Windows.Forms.Label label29;
        private Janus.Windows.EditControls.UIButton btnRefreshStore;
        private System.Windows.Forms.Panel panel3;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        /// <summary>
        /// Invoice number passed as the first argument to the header insert.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebManualDocNumber;
        /// <summary>
        /// Invoice date. Load sets it to today, and its value becomes the header date.
        /// </summary>
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccManualDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblInvoiceNumber;
        /// <summary>
        /// When checked, the invoice is saved as pending, with no payment form and with all payment
        /// amounts at zero.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoIsOrder;
        /// <summary>
        /// Starts checked, so by default a final invoice is saved and the payment form is shown.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoIsNotOrder;
        private Janus.Windows.EditControls.UIButton btnReciveStore;
        /// <summary>
        /// Holds gridEX1 in Panel1 and gridEX2 in Panel2. The splitter distance is moved to show or
        /// hide the receipt pane.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Grid over _dtReciveStore. It has to be bound again each time the field is replaced with
        /// a new table.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridEX2;
        /// <summary>
        /// Starts disabled. Its enabled state also records whether the receipt pane is open.
        /// </summary>
        private Janus.Windows.EditControls.UIButton btnShowDifferent;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkAddRowAfterReadGoodCode;
        private Janus.Windows.EditControls.UIButton btnReciveStoreExcell;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// When checked, btnOk_Click validates and saves the receipt list, after prices have been
        /// copied in from the main list.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoStoreFile;
        /// <summary>
        /// Starts checked, so the main list is the one validated and saved by default.
        /// </summary>
        private ValvoTo.UserControls.Engin.MyRadioButtonUserControl rdoImportMainFile;

        /// <summary>
        /// این متد به منظور پشتیبانی از قابلیت طراحی و کار نمی باشد و نباید عوض شود.
        /// این تابع باید با استفاده از ویرایشگر کد پردازش شود
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyWithExcellForm));
            this.grpSupplier = new Janus.Windows.EditControls.UIGroupBox();
            this.nebOurCredit = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSupplier = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.nebReminderAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderStateWithCheque = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbMarketer = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.nebReminderSupplierAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblSupplierState = new System.Windows.Forms.Label();
            this.nebSupplierCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label32 = new System.Windows.Forms.Label();
            this.btnEditMarketer = new Janus.Windows.EditControls.UIButton();
            this.btnEditSupplier = new Janus.Windows.EditControls.UIButton();
            this.label100 = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.btnExcellFormat = new Janus.Windows.EditControls.UIButton();
            this.btnSelectFile = new Janus.Windows.EditControls.UIButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReciveStoreExcell = new Janus.Windows.EditControls.UIButton();
            this.chkAddRowAfterReadGoodCode = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnReciveStore = new Janus.Windows.EditControls.UIButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOk = new Janus.Windows.EditControls.UIButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdoStoreFile = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoImportMainFile = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.btnShowDifferent = new Janus.Windows.EditControls.UIButton();
            this.rdoIsOrder = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoIsNotOrder = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnRefreshStore = new Janus.Windows.EditControls.UIButton();
            this.cmbStores = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label29 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.nebManualDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.pccManualDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblInvoiceNumber = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.grpSupplier)).BeginInit();
            this.grpSupplier.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSupplier
            // 
            this.grpSupplier.Controls.Add(this.nebOurCredit);
            this.grpSupplier.Controls.Add(this.label15);
            this.grpSupplier.Controls.Add(this.txtSupplier);
            this.grpSupplier.Controls.Add(this.nebReminderAccountWithCheque);
            this.grpSupplier.Controls.Add(this.lblReminderStateWithCheque);
            this.grpSupplier.Controls.Add(this.label37);
            this.grpSupplier.Controls.Add(this.cmbMarketer);
            this.grpSupplier.Controls.Add(this.nebReminderSupplierAccount);
            this.grpSupplier.Controls.Add(this.lblSupplierState);
            this.grpSupplier.Controls.Add(this.nebSupplierCode);
            this.grpSupplier.Controls.Add(this.label32);
            this.grpSupplier.Controls.Add(this.btnEditMarketer);
            this.grpSupplier.Controls.Add(this.btnEditSupplier);
            this.grpSupplier.Controls.Add(this.label100);
            this.grpSupplier.Controls.Add(this.lblCompany);
            this.grpSupplier.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSupplier.Location = new System.Drawing.Point(0, 0);
            this.grpSupplier.Name = "grpSupplier";
            this.grpSupplier.Size = new System.Drawing.Size(899, 149);
            this.grpSupplier.TabIndex = 1;
            this.grpSupplier.Text = "اطلاعات تامین کننده";
            this.grpSupplier.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // nebOurCredit
            // 
            this.nebOurCredit.AllowDot = false;
            this.nebOurCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebOurCredit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebOurCredit.ForeColor = System.Drawing.Color.Black;
            this.nebOurCredit.IsForce = false;
            this.nebOurCredit.IsNumber = false;
            this.nebOurCredit.IsPhone = false;
            this.nebOurCredit.Location = new System.Drawing.Point(690, 113);
            this.nebOurCredit.MaxLength = 30;
            this.nebOurCredit.Name = "nebOurCredit";
            this.nebOurCredit.Property = null;
            this.nebOurCredit.RaiseEvent = true;
            this.nebOurCredit.ReadOnly = true;
            this.nebOurCredit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebOurCredit.Size = new System.Drawing.Size(130, 21);
            this.nebOurCredit.TabIndex = 286;
            this.nebOurCredit.Text = "0";
            this.nebOurCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebOurCredit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Navy;
            this.label15.Location = new System.Drawing.Point(827, 117);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 13);
            this.label15.TabIndex = 287;
            this.label15.Text = "اعتبار ما:";
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplier.BackColor = System.Drawing.Color.Transparent;
            this.txtSupplier.CheckActivity = true;
            this.txtSupplier.FindMoreThanOne = false;
            this.txtSupplier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSupplier.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
            this.txtSupplier.Location = new System.Drawing.Point(43, 18);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.RaiseEvent = false;
            this.txtSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSupplier.SearchAnotherSupplier = false;
            this.txtSupplier.SearchPersonel = false;
            this.txtSupplier.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSupplier.Size = new System.Drawing.Size(685, 26);
            this.txtSupplier.TabIndex = 285;
            this.txtSupplier.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this.txtSupplier_ItemSelected);
            this.txtSupplier.TextChange += new ValvoTo.UserControls.Global.ItemTextChangeEventHandler(this.txtSuppliers_TextChanged);
            // 
            // nebReminderAccountWithCheque
            // 
            this.nebReminderAccountWithCheque.AllowDot = false;
            this.nebReminderAccountWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderAccountWithCheque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderAccountWithCheque.ForeColor = System.Drawing.Color.Black;
            this.nebReminderAccountWithCheque.IsForce = false;
            this.nebReminderAccountWithCheque.IsNumber = false;
            this.nebReminderAccountWithCheque.IsPhone = false;
            this.nebReminderAccountWithCheque.Location = new System.Drawing.Point(690, 91);
            this.nebReminderAccountWithCheque.MaxLength = 30;
            this.nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
            this.nebReminderAccountWithCheque.Property = null;
            this.nebReminderAccountWithCheque.RaiseEvent = true;
            this.nebReminderAccountWithCheque.ReadOnly = true;
            this.nebReminderAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderAccountWithCheque.Size = new System.Drawing.Size(130, 21);
            this.nebReminderAccountWithCheque.TabIndex = 282;
            this.nebReminderAccountWithCheque.Text = "0";
            this.nebReminderAccountWithCheque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderAccountWithCheque.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblReminderStateWithCheque
            // 
            this.lblReminderStateWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminderStateWithCheque.Location = new System.Drawing.Point(593, 93);
            this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
            this.lblReminderStateWithCheque.Size = new System.Drawing.Size(93, 15);
            this.lblReminderStateWithCheque.TabIndex = 284;
            this.lblReminderStateWithCheque.Text = "---";
            // 
            // label37
            // 
            this.label37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Navy;
            this.label37.Location = new System.Drawing.Point(827, 95);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(66, 13);
            this.label37.TabIndex = 283;
            this.label37.Text = "مانده + چک:";
            // 
            // cmbMarketer
            // 
            this.cmbMarketer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMarketer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMarketer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMarketer.FormattingEnabled = true;
            this.cmbMarketer.IsForce = false;
            this.cmbMarketer.Location = new System.Drawing.Point(43, 45);
            this.cmbMarketer.Name = "cmbMarketer";
            this.cmbMarketer.Property = null;
            this.cmbMarketer.Size = new System.Drawing.Size(777, 21);
            this.cmbMarketer.TabIndex = 3;
            // 
            // nebReminderSupplierAccount
            // 
            this.nebReminderSupplierAccount.AllowDot = false;
            this.nebReminderSupplierAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderSupplierAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderSupplierAccount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebReminderSupplierAccount.ForeColor = System.Drawing.Color.Black;
            this.nebReminderSupplierAccount.IsForce = false;
            this.nebReminderSupplierAccount.IsNumber = false;
            this.nebReminderSupplierAccount.IsPhone = false;
            this.nebReminderSupplierAccount.Location = new System.Drawing.Point(690, 68);
            this.nebReminderSupplierAccount.MaxLength = 30;
            this.nebReminderSupplierAccount.Name = "nebReminderSupplierAccount";
            this.nebReminderSupplierAccount.Property = null;
            this.nebReminderSupplierAccount.RaiseEvent = true;
            this.nebReminderSupplierAccount.ReadOnly = true;
            this.nebReminderSupplierAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderSupplierAccount.Size = new System.Drawing.Size(130, 22);
            this.nebReminderSupplierAccount.TabIndex = 5;
            this.nebReminderSupplierAccount.Text = "0";
            this.nebReminderSupplierAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderSupplierAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblSupplierState
            // 
            this.lblSupplierState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplierState.BackColor = System.Drawing.Color.Transparent;
            this.lblSupplierState.ForeColor = System.Drawing.Color.Navy;
            this.lblSupplierState.Location = new System.Drawing.Point(592, 72);
            this.lblSupplierState.Name = "lblSupplierState";
            this.lblSupplierState.Size = new System.Drawing.Size(94, 13);
            this.lblSupplierState.TabIndex = 255;
            this.lblSupplierState.Text = "---";
            // 
            // nebSupplierCode
            // 
            this.nebSupplierCode.AllowDot = false;
            this.nebSupplierCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebSupplierCode.IsForce = false;
            this.nebSupplierCode.IsNumber = true;
            this.nebSupplierCode.IsPhone = false;
            this.nebSupplierCode.Location = new System.Drawing.Point(728, 18);
            this.nebSupplierCode.MaxLength = 28;
            this.nebSupplierCode.Name = "nebSupplierCode";
            this.nebSupplierCode.Property = null;
            this.nebSupplierCode.RaiseEvent = true;
            this.nebSupplierCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebSupplierCode.Size = new System.Drawing.Size(92, 21);
            this.nebSupplierCode.TabIndex = 0;
            this.nebSupplierCode.Text = "0";
            this.nebSupplierCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebSupplierCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebSupplierCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebSupplierCode_KeyPress);
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Navy;
            this.label32.Location = new System.Drawing.Point(827, 73);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(34, 13);
            this.label32.TabIndex = 247;
            this.label32.Text = "مانده:";
            // 
            // btnEditMarketer
            // 
            this.btnEditMarketer.Image = ((System.Drawing.Image)(resources.GetObject("btnEditMarketer.Image")));
            this.btnEditMarketer.Location = new System.Drawing.Point(15, 45);
            this.btnEditMarketer.Name = "btnEditMarketer";
            this.btnEditMarketer.Size = new System.Drawing.Size(22, 22);
            this.btnEditMarketer.TabIndex = 4;
            this.btnEditMarketer.ToolTipText = "ویرایش بازاریاب";
            this.btnEditMarketer.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnEditMarketer.Click += new System.EventHandler(this.btnEditMarketer_Click);
            // 
            // btnEditSupplier
            // 
            this.btnEditSupplier.Image = ((System.Drawing.Image)(resources.GetObject("btnEditSupplier.Image")));
            this.btnEditSupplier.Location = new System.Drawing.Point(15, 17);
            this.btnEditSupplier.Name = "btnEditSupplier";
            this.btnEditSupplier.Size = new System.Drawing.Size(22, 22);
            this.btnEditSupplier.TabIndex = 2;
            this.btnEditSupplier.ToolTipText = "ویرایش تامین کننده";
            this.btnEditSupplier.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnEditSupplier.Click += new System.EventHandler(this.btnEditSupplier_Click);
            // 
            // label100
            // 
            this.label100.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label100.AutoSize = true;
            this.label100.BackColor = System.Drawing.Color.Transparent;
            this.label100.ForeColor = System.Drawing.Color.Navy;
            this.label100.Location = new System.Drawing.Point(826, 17);
            this.label100.MinimumSize = new System.Drawing.Size(0, 20);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(39, 20);
            this.label100.TabIndex = 113;
            this.label100.Text = "کد/نام:";
            this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCompany
            // 
            this.lblCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompany.AutoSize = true;
            this.lblCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblCompany.ForeColor = System.Drawing.Color.Navy;
            this.lblCompany.Location = new System.Drawing.Point(826, 48);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(43, 13);
            this.lblCompany.TabIndex = 153;
            this.lblCompany.Text = "بازاریاب:";
            // 
            // btnExcellFormat
            // 
            this.btnExcellFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcellFormat.Image = global::ValvoTo.Properties.Resources.Up3;
            this.btnExcellFormat.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnExcellFormat.ImageSize = new System.Drawing.Size(24, 24);
            this.btnExcellFormat.Location = new System.Drawing.Point(720, 7);
            this.btnExcellFormat.Name = "btnExcellFormat";
            this.btnExcellFormat.Size = new System.Drawing.Size(170, 35);
            this.btnExcellFormat.TabIndex = 5;
            this.btnExcellFormat.Text = "دریافت فرمت فایل اکسل";
            this.btnExcellFormat.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExcellFormat.Click += new System.EventHandler(this.btnExcellFormat_Click);
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFile.Image = global::ValvoTo.Properties.Resources.Down3;
            this.btnSelectFile.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnSelectFile.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSelectFile.Location = new System.Drawing.Point(544, 7);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(170, 35);
            this.btnSelectFile.TabIndex = 6;
            this.btnSelectFile.Text = "انتخاب فایل";
            this.btnSelectFile.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnReciveStoreExcell);
            this.panel1.Controls.Add(this.chkAddRowAfterReadGoodCode);
            this.panel1.Controls.Add(this.btnReciveStore);
            this.panel1.Controls.Add(this.btnSelectFile);
            this.panel1.Controls.Add(this.btnExcellFormat);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 212);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(899, 49);
            this.panel1.TabIndex = 9;
            // 
            // btnReciveStoreExcell
            // 
            this.btnReciveStoreExcell.Image = global::ValvoTo.Properties.Resources.Down3;
            this.btnReciveStoreExcell.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnReciveStoreExcell.ImageSize = new System.Drawing.Size(22, 26);
            this.btnReciveStoreExcell.Location = new System.Drawing.Point(3, 7);
            this.btnReciveStoreExcell.Name = "btnReciveStoreExcell";
            this.btnReciveStoreExcell.Size = new System.Drawing.Size(92, 35);
            this.btnReciveStoreExcell.TabIndex = 9;
            this.btnReciveStoreExcell.Text = "دریافت فایل";
            this.btnReciveStoreExcell.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnReciveStoreExcell.Click += new System.EventHandler(this.btnReciveStoreExcell_Click);
            // 
            // chkAddRowAfterReadGoodCode
            // 
            this.chkAddRowAfterReadGoodCode.AutoSize = true;
            this.chkAddRowAfterReadGoodCode.Location = new System.Drawing.Point(193, 24);
            this.chkAddRowAfterReadGoodCode.Name = "chkAddRowAfterReadGoodCode";
            this.chkAddRowAfterReadGoodCode.Property = null;
            this.chkAddRowAfterReadGoodCode.Size = new System.Drawing.Size(198, 17);
            this.chkAddRowAfterReadGoodCode.TabIndex = 8;
            this.chkAddRowAfterReadGoodCode.Text = "اضافه شدن کالا بعد از خوانده شدن کد";
            this.chkAddRowAfterReadGoodCode.UseVisualStyleBackColor = true;
            this.chkAddRowAfterReadGoodCode.Visible = false;
            this.chkAddRowAfterReadGoodCode.CheckedChanged += new System.EventHandler(this.chkAddRowAfterReadGoodCode_CheckedChanged);
            // 
            // btnReciveStore
            // 
            this.btnReciveStore.Image = global::ValvoTo.Properties.Resources.A4;
            this.btnReciveStore.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnReciveStore.ImageSize = new System.Drawing.Size(22, 26);
            this.btnReciveStore.Location = new System.Drawing.Point(101, 8);
            this.btnReciveStore.Name = "btnReciveStore";
            this.btnReciveStore.Size = new System.Drawing.Size(92, 35);
            this.btnReciveStore.TabIndex = 7;
            this.btnReciveStore.Text = "رسید انبار";
            this.btnReciveStore.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnReciveStore.Click += new System.EventHandler(this.btnReciveStore_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnShowDifferent);
            this.panel2.Controls.Add(this.rdoIsOrder);
            this.panel2.Controls.Add(this.rdoIsNotOrder);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 423);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(899, 68);
            this.panel2.TabIndex = 10;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(369, 18);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(170, 35);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.rdoStoreFile);
            this.panel4.Controls.Add(this.rdoImportMainFile);
            this.panel4.Location = new System.Drawing.Point(555, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(333, 22);
            this.panel4.TabIndex = 11;
            // 
            // rdoStoreFile
            // 
            this.rdoStoreFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoStoreFile.AutoSize = true;
            this.rdoStoreFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoStoreFile.ForeColor = System.Drawing.Color.Red;
            this.rdoStoreFile.Location = new System.Drawing.Point(19, 3);
            this.rdoStoreFile.Name = "rdoStoreFile";
            this.rdoStoreFile.Size = new System.Drawing.Size(153, 17);
            this.rdoStoreFile.TabIndex = 11;
            this.rdoStoreFile.Text = "فایل رسید انبار وارد شود";
            this.rdoStoreFile.UseVisualStyleBackColor = true;
            this.rdoStoreFile.CheckedChanged += new System.EventHandler(this.rdoStoreFile_CheckedChanged);
            // 
            // rdoImportMainFile
            // 
            this.rdoImportMainFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoImportMainFile.AutoSize = true;
            this.rdoImportMainFile.Checked = true;
            this.rdoImportMainFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdoImportMainFile.ForeColor = System.Drawing.Color.Red;
            this.rdoImportMainFile.Location = new System.Drawing.Point(197, 1);
            this.rdoImportMainFile.Name = "rdoImportMainFile";
            this.rdoImportMainFile.Size = new System.Drawing.Size(132, 17);
            this.rdoImportMainFile.TabIndex = 10;
            this.rdoImportMainFile.TabStop = true;
            this.rdoImportMainFile.Text = "فایل اصلی وارد شود";
            this.rdoImportMainFile.UseVisualStyleBackColor = true;
            // 
            // btnShowDifferent
            // 
            this.btnShowDifferent.Enabled = false;
            this.btnShowDifferent.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnShowDifferent.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShowDifferent.ImageSize = new System.Drawing.Size(24, 26);
            this.btnShowDifferent.Location = new System.Drawing.Point(13, 18);
            this.btnShowDifferent.Name = "btnShowDifferent";
            this.btnShowDifferent.Size = new System.Drawing.Size(170, 35);
            this.btnShowDifferent.TabIndex = 8;
            this.btnShowDifferent.Text = "نمایش مغایرت";
            this.btnShowDifferent.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnShowDifferent.Click += new System.EventHandler(this.btnShowDifferent_Click);
            // 
            // rdoIsOrder
            // 
            this.rdoIsOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoIsOrder.AutoSize = true;
            this.rdoIsOrder.Location = new System.Drawing.Point(555, 45);
            this.rdoIsOrder.Name = "rdoIsOrder";
            this.rdoIsOrder.Size = new System.Drawing.Size(330, 17);
            this.rdoIsOrder.TabIndex = 9;
            this.rdoIsOrder.Text = "فاکتور به صورت پیش فاکتور ذخیره شود(قابل ویرایش و قطعی شدن)";
            this.rdoIsOrder.UseVisualStyleBackColor = true;
            // 
            // rdoIsNotOrder
            // 
            this.rdoIsNotOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoIsNotOrder.AutoSize = true;
            this.rdoIsNotOrder.Checked = true;
            this.rdoIsNotOrder.Location = new System.Drawing.Point(706, 25);
            this.rdoIsNotOrder.Name = "rdoIsNotOrder";
            this.rdoIsNotOrder.Size = new System.Drawing.Size(179, 17);
            this.rdoIsNotOrder.TabIndex = 8;
            this.rdoIsNotOrder.TabStop = true;
            this.rdoIsNotOrder.Text = "فاکتور به صورت قطعی ذخیره شود";
            this.rdoIsNotOrder.UseVisualStyleBackColor = true;
            // 
            // gridEX1
            // 
            this.gridEX1.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEX1_DesignTimeLayout.LayoutString = resources.GetString("gridEX1_DesignTimeLayout.LayoutString");
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextControl;
            this.gridEX1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.Size = new System.Drawing.Size(396, 162);
            this.gridEX1.TabIndex = 11;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX1.AddingRecord += new System.ComponentModel.CancelEventHandler(this.gridEX1_AddingRecord);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.Controls.Add(this.btnRefreshStore);
            this.uiGroupBox1.Controls.Add(this.cmbStores);
            this.uiGroupBox1.Controls.Add(this.label29);
            this.uiGroupBox1.Location = new System.Drawing.Point(563, 3);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(333, 55);
            this.uiGroupBox1.TabIndex = 12;
            this.uiGroupBox1.Text = "انبار";
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // btnRefreshStore
            // 
            this.btnRefreshStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshStore.Image = global::ValvoTo.Properties.Resources.Refresh;
            this.btnRefreshStore.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnRefreshStore.ImageSize = new System.Drawing.Size(20, 20);
            this.btnRefreshStore.Location = new System.Drawing.Point(11, 18);
            this.btnRefreshStore.Name = "btnRefreshStore";
            this.btnRefreshStore.Size = new System.Drawing.Size(29, 25);
            this.btnRefreshStore.TabIndex = 7;
            this.btnRefreshStore.ToolTipText = "Refresh";
            this.btnRefreshStore.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnRefreshStore.Click += new System.EventHandler(this.btnRefreshStore_Click);
            // 
            // cmbStores
            // 
            this.cmbStores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStores.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStores.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStores.FormattingEnabled = true;
            this.cmbStores.IsForce = true;
            this.cmbStores.Location = new System.Drawing.Point(46, 20);
            this.cmbStores.Name = "cmbStores";
            this.cmbStores.Property = null;
            this.cmbStores.Size = new System.Drawing.Size(211, 21);
            this.cmbStores.TabIndex = 243;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.ForeColor = System.Drawing.Color.Navy;
            this.label29.Location = new System.Drawing.Point(263, 24);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(28, 13);
            this.label29.TabIndex = 244;
            this.label29.Text = "انبار:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uiGroupBox2);
            this.panel3.Controls.Add(this.uiGroupBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 149);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(899, 63);
            this.panel3.TabIndex = 13;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.Controls.Add(this.nebManualDocNumber);
            this.uiGroupBox2.Controls.Add(this.pccManualDate);
            this.uiGroupBox2.Controls.Add(this.lblDate);
            this.uiGroupBox2.Controls.Add(this.lblInvoiceNumber);
            this.uiGroupBox2.Location = new System.Drawing.Point(3, 3);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(554, 55);
            this.uiGroupBox2.TabIndex = 13;
            this.uiGroupBox2.Text = "اطلاعات فاکتور";
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // nebManualDocNumber
            // 
            this.nebManualDocNumber.AllowDot = false;
            this.nebManualDocNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebManualDocNumber.IsForce = false;
            this.nebManualDocNumber.IsNumber = true;
            this.nebManualDocNumber.IsPhone = false;
            this.nebManualDocNumber.Location = new System.Drawing.Point(377, 20);
            this.nebManualDocNumber.MaxLength = 28;
            this.nebManualDocNumber.Name = "nebManualDocNumber";
            this.nebManualDocNumber.Property = null;
            this.nebManualDocNumber.RaiseEvent = true;
            this.nebManualDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebManualDocNumber.Size = new System.Drawing.Size(96, 21);
            this.nebManualDocNumber.TabIndex = 122;
            this.nebManualDocNumber.Text = "0";
            this.nebManualDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebManualDocNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // pccManualDate
            // 
            this.pccManualDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccManualDate.CurrentDate = new System.DateTime(2012, 12, 3, 12, 53, 52, 0);
            this.pccManualDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccManualDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccManualDate.Location = new System.Drawing.Point(177, 20);
            this.pccManualDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccManualDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccManualDate.Name = "pccManualDate";
            this.pccManualDate.Property = null;
            this.pccManualDate.Size = new System.Drawing.Size(130, 20);
            this.pccManualDate.TabIndex = 123;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.ForeColor = System.Drawing.Color.Navy;
            this.lblDate.Location = new System.Drawing.Point(306, 20);
            this.lblDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(64, 20);
            this.lblDate.TabIndex = 124;
            this.lblDate.Text = "تاریخ فاکتور :";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInvoiceNumber
            // 
            this.lblInvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvoiceNumber.AutoSize = true;
            this.lblInvoiceNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceNumber.ForeColor = System.Drawing.Color.Navy;
            this.lblInvoiceNumber.Location = new System.Drawing.Point(476, 20);
            this.lblInvoiceNumber.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblInvoiceNumber.Name = "lblInvoiceNumber";
            this.lblInvoiceNumber.Size = new System.Drawing.Size(73, 20);
            this.lblInvoiceNumber.TabIndex = 125;
            this.lblInvoiceNumber.Text = "شماره فاکتور :";
            this.lblInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Navy;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 261);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer1.Panel1.Controls.Add(this.gridEX1);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer1.Panel2.Controls.Add(this.gridEX2);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(899, 162);
            this.splitContainer1.SplitterDistance = 396;
            this.splitContainer1.TabIndex = 14;
            // 
            // gridEX2
            // 
            this.gridEX2.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX2.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEX2_DesignTimeLayout.LayoutString = resources.GetString("gridEX2_DesignTimeLayout.LayoutString");
            this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
            this.gridEX2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX2.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextControl;
            this.gridEX2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.gridEX2.GroupByBoxVisible = false;
            this.gridEX2.Location = new System.Drawing.Point(0, 0);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX2.Size = new System.Drawing.Size(499, 162);
            this.gridEX2.TabIndex = 12;
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX2.AddingRecord += new System.ComponentModel.CancelEventHandler(this.gridEX2_AddingRecord);
            // 
            // BuyWithExcellForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(899, 491);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.grpSupplier);
            this.Name = "BuyWithExcellForm";
            this.Text = "خرید کالا با اکسل";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuyWithExcellForm_FormClosing);
            this.Load += new System.EventHandler(this.BuyWithExcellForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpSupplier)).EndInit();
            this.grpSupplier.ResumeLayout(false);
            this.grpSupplier.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
