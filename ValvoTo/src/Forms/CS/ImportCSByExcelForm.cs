/*
 * Lets the user build a blank Excel template from chosen customer fields, load a filled sheet into
 * a grid, and import each row as a new customer. btnExcellFormat_Click writes the template by
 * binding an empty DataTable to gridEX1 and exporting it, and btnSelectFile_Click reads Sheet1 of
 * a chosen file through OleDb into _dtExcell and shows it in the same grid. btnOk_Click then reads
 * _dtExcell in three stages: row checks, a required database backup, and the inserts through
 * CSClass and MoeinClass. The header texts written by the template are the only link between the
 * two sides, since the import finds every column by exact name. The static field keeps one open
 * form, set by Constructor and cleared in OnClosed.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using Janus.Windows.GridEX.Export;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// Builds a blank spreadsheet template from the chosen columns, loads a filled sheet into a
    /// grid, checks it, asks for a database backup and then inserts one customer per row.
    /// </summary>
    public class ImportCSByExcelForm : ForInheritForm
    {
        /// <summary>
        /// Holds the last sheet loaded by btnSelectFile_Click and is the only data btnOk_Click
        /// imports. It is null until a file is loaded, and each load replaces it. If Fill throws,
        /// the field keeps the new table made just before the call, while the grid still shows the
        /// earlier data.
        /// </summary>
        private DataTable _dtExcell;
        /// <summary>
        /// The single open instance, shared by every call to Constructor and reset to null when the
        /// form closes.
        /// </summary>
        private static ImportCSByExcelForm _importCSByExcelForm;
        /// <summary>
        /// Disposed by the Dispose override when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each checkbox only decides whether btnExcellFormat_Click adds the matching header to the
        /// template. The import itself reads whatever columns the loaded sheet has, whatever the
        /// checkboxes show.
        /// </summary>
        private UserControls.Engin.MyCheckedBoxUserControl chkCode;
        private UserControls.Engin.MyCheckedBoxUserControl chkType;
        private UserControls.Engin.MyCheckedBoxUserControl chkFName;
        /// <summary>
        /// The designer sets this box checked and disabled, so every template has the last name
        /// column that the error messages in btnOk_Click read.
        /// </summary>
        private UserControls.Engin.MyCheckedBoxUserControl chkLName;
        private UserControls.Engin.MyCheckedBoxUserControl chkSex;
        private UserControls.Engin.MyCheckedBoxUserControl chkMeliCode;
        private UserControls.Engin.MyCheckedBoxUserControl chkPhone1;
        private UserControls.Engin.MyCheckedBoxUserControl chkPhone2;
        private UserControls.Engin.MyCheckedBoxUserControl chkCellPhone;
        private Janus.Windows.EditControls.UIButton btnSelectFile;
        private Janus.Windows.EditControls.UIButton btnExcellFormat;
        private UserControls.Engin.MyCheckedBoxUserControl chkFax;
        private UserControls.Engin.MyCheckedBoxUserControl chkEmail;
        private UserControls.Engin.MyCheckedBoxUserControl chkCredit;
        private UserControls.Engin.MyCheckedBoxUserControl chkAddress;
        private UserControls.Engin.MyCheckedBoxUserControl chkDescription;
        private UserControls.Engin.MyCheckedBoxUserControl chkCanCredit;
        /// <summary>
        /// Adds two template columns at once, the balance and its debtor or creditor status.
        /// </summary>
        private UserControls.Engin.MyCheckedBoxUserControl chkRemindAccount;
        /// <summary>
        /// Shared by both buttons: it shows the empty template structure before export and the
        /// loaded sheet after a file is selected.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.EditControls.UIButton btnOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private UserControls.Engin.MyCheckedBoxUserControl chkBirthday;

        /// <summary>
        /// Builds the controls only. Code that wants the single shared form calls the static
        /// Constructor method.
        /// </summary>
        public ImportCSByExcelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is kept as one instance. A second call activates the open form instead of
        /// creating another one.
        /// </summary>
        public static ImportCSByExcelForm Constructor()
        {
            // The form is returned but not shown here. On a repeat call the same object comes back
            // after being activated.
            if (_importCSByExcelForm == null)
                _importCSByExcelForm = new ImportCSByExcelForm();
            else
                _importCSByExcelForm.Activate();
            return _importCSByExcelForm;
        }

        #region GetExcelFormat

        /// <summary>
        /// The header strings below are also the exact lookup keys in btnOk_Click, so a change to
        /// any of them must be made in both places. Columns are added in the order of these checks,
        /// not in the order the boxes appear on the form.
        /// </summary>
        private void btnExcellFormat_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the column set of this table matters. It never gets rows, so the exported
                // file has headers alone.
                var dtTemp = new DataTable();
                // Only the code, credit and balance columns are typed as long. Every other column
                // is a string.
                if (chkCode.Checked)
                    dtTemp.Columns.Add("کد اشتراک", typeof(long));

                if (chkType.Checked)
                    dtTemp.Columns.Add("حقیقی0 - حقوقی1");

                if (chkFName.Checked)
                    dtTemp.Columns.Add("نام");

                if (chkLName.Checked)
                    dtTemp.Columns.Add("نام خانوادگی");

                if (chkSex.Checked)
                    dtTemp.Columns.Add("جنسیت - زن0 - مرد1");

                if (chkMeliCode.Checked)
                    dtTemp.Columns.Add("کد ملی");

                if (chkPhone1.Checked)
                    dtTemp.Columns.Add("تلفن 1");

                if (chkPhone2.Checked)
                    dtTemp.Columns.Add("تلفن 2");

                if (chkCellPhone.Checked)
                    dtTemp.Columns.Add("تلفن همراه");

                if (chkFax.Checked)
                    dtTemp.Columns.Add("فکس");

                if (chkEmail.Checked)
                    dtTemp.Columns.Add("پست الکترونیکی");

                if (chkCredit.Checked)
                    dtTemp.Columns.Add("اعتبار مشتری نزد ما", typeof(long));

                if (chkAddress.Checked)
                    dtTemp.Columns.Add("آدرس");

                if (chkDescription.Checked)
                    dtTemp.Columns.Add("توضیحات");

                if (chkCanCredit.Checked)
                    dtTemp.Columns.Add("امکان خرید نسیه - خاموش = 0 | روشن = 1");

                if (chkBirthday.Checked)
                    dtTemp.Columns.Add("تاریخ تولد (فرمت: 1360/01/01)");


                // The balance and its status column are always added as a pair. The import reads
                // the status only when the balance column exists.
                if (chkRemindAccount.Checked)
                {
                    dtTemp.Columns.Add("مانده حساب", typeof(long));
                    dtTemp.Columns.Add("وضعیت - بدهکار0 - بستانکار1");
                }

                // The save filter offers only .xls. Cancelling leaves the grid bound to whatever
                // it showed before.
                var sfd = new SaveFileDialog();
                sfd.Filter = "Excel File {*.xls}|*.xls";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Binding the empty table makes the grid's columns match the chosen
                    // checkboxes, and the export writes that structure with headers and no data
                    // rows. A sheet loaded earlier stays in _dtExcell and is still what btnOk
                    // imports.
                    gridEX1.DataSource = dtTemp;
                    gridEX1.RetrieveStructure();
                    var exporter = new GridEXExporter { GridEX = gridEX1 };
                    // Passing false overwrites an existing file at the chosen path instead of
                    // appending to it.
                    using (var sw = new StreamWriter(sfd.FileName, false, System.Text.Encoding.UTF8))
                    {
                        // All rows are exported, but the bound table is empty, so the output holds
                        // only the header row.
                        exporter.ExportMode = ExportMode.AllRows;
                        exporter.IncludeChildTables = true;
                        exporter.IncludeCollapsedRows = true;
                        exporter.IncludeExcelProcessingInstruction = true;
                        exporter.IncludeFormatStyle = true;
                        exporter.IncludeHeaders = true;
                        // The sheet name must stay "Sheet1", because btnSelectFile_Click reads
                        // only [Sheet1$].
                        exporter.SheetName = "Sheet1";
                        exporter.Export(sw.BaseStream);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged through LogExceptions and the click ends without a message
                // of its own.
                LogExceptions.LogThis("ImportCSByExcelForm", "GetExcelFormat", ex, true);
            }
        }

        #endregion

        #region Select Excell

        /// <summary>
        /// Loads a filled sheet into _dtExcell for btnOk_Click to import.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                var ofd = new OpenFileDialog();
                ofd.Filter = "Excel File (*.xls)(*.xlsx)|*.xls;*.xlsx";
                // Both the dialog result and a non-empty file name are required before anything is
                // read.
                if (ofd.ShowDialog() == DialogResult.OK && ofd.FileName != string.Empty)
                {
                    // The file path is joined straight into the connection string.
                    System.Data.OleDb.OleDbConnection objConn;
                    // Files ending in .xlsx are opened through the ACE provider, and all others
                    // through Jet 4.0. HDR=YES makes the first row the column names.
                    if (Path.GetExtension(ofd.FileName)?.ToLower() == ".xlsx")
                    {
                        objConn =
                            new System.Data.OleDb.OleDbConnection(
                                "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ofd.FileName +
                                ";Extended Properties=Excel 12.0;");
                    }
                    else objConn =
                        new System.Data.OleDb.OleDbConnection(
                            "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + ofd.FileName +
                            ";Extended Properties=\"Excel 8.0;HDR=YES\";");

                    // Only the sheet named Sheet1 is read, and every cell value is later taken
                    // through ToString().
                    var ad = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM [Sheet1$]", objConn);
                    // A fresh table is made for every load, so columns from an earlier file do not
                    // carry over.
                    _dtExcell = new DataTable();
                    // Fill opens the closed connection itself and closes it again when reading is
                    // done.
                    ad.Fill(_dtExcell);
                    // Rebinding and retrieving the structure makes the grid columns follow the
                    // sheet's own headers.
                    gridEX1.DataSource = _dtExcell;
                    gridEX1.RetrieveStructure();
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening or reading the file shows the same hint to save in the
                // 97-2003 format.
                LogExceptions.LogThis("BuyWithExcellForm", "btnSelectFile_Click", ex, true);
                MyMessageBoxNamespace.MyMessageBox.Show(
                    "لطفا فایل را با فرمت 97-2003 ذخیره نمایید", "فرمت فایل",
                    MyMessageBoxNamespace.MyMessageBoxIcon.Information);
            }
        }

        #endregion

        #region On Form Closed

        /// <summary>
        /// Clearing the static field lets the next Constructor call build a fresh form after this
        /// one closes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // This calls the Dispose override below, which disposes components and then the base
            // form.
            _importCSByExcelForm?.Dispose(true);
            _importCSByExcelForm = null;
            base.OnClosed(e);
        }

        #endregion

        #region btnOk_Click

        /// <summary>
        /// Runs three stages in order: row checks, a required backup, and the inserts. A failed
        /// check or a skipped backup ends the click before any row is written. The finally block
        /// closes the progress form on every path, including exceptions.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens unless a sheet with at least one column and one row has been
                // loaded.
                if (_dtExcell != null && _dtExcell.Columns.Count > 0 && _dtExcell.Rows.Count > 0)
                {
                    // Carries the outcome from one stage to the next. Checks can set it false, and
                    // the backup stage resets it and sets it true again only after a backup
                    // succeeds.
                    var execute = true;
                    var haveCode = false;
                    var havePhone = false;
                    var haveAccount = false;
                    // Columns are found by their exact header text, so these names must match the
                    // headers written in btnExcellFormat_Click. A renamed or retyped header counts
                    // as a missing column, and its values are never read.
                    if (_dtExcell.Columns["کد اشتراک"] != null)
                        haveCode = true;
                    if (_dtExcell.Columns["تلفن همراه"] != null)
                        havePhone = true;
                    if (_dtExcell.Columns["مانده حساب"] != null)
                        haveAccount = true;

                    // The per-row checks run only when at least one of the code, cell phone or
                    // balance columns is present. Otherwise the import goes straight to the backup
                    // step.
                    if (haveCode || havePhone || haveAccount)
                    {
                        // The progress form stays up during the row loop and is closed after it,
                        // on every path out.
                        ValvoToUtilityClass.ShowProgressBarForm("در حال چک کردن فایل اکسل");
                        // Rows are checked in sheet order, and the first rejected row ends the
                        // loop through break.
                        for (var i = 0; i < _dtExcell.Rows.Count; i++)
                        {
                            if (haveCode)
                            {
                                // A blank or non-numeric code parses to 0 and is not checked for
                                // duplicates.
                                long.TryParse(_dtExcell.Rows[i]["کد اشتراک"].ToString(), out var code);
                                // Codes that parse to 0 or less skip the duplicate check. For
                                // example, "-5" parses to -5 and "abc" to 0, and neither is looked
                                // up.
                                if (code > 0)
                                    if (CSClass.CheckDuplicatCode(code))
                                    {
                                        // The first duplicate code stops the whole import before
                                        // the backup step, so nothing is written.
                                        MyMessageBoxNamespace.MyMessageBox.Show(
                                            "کد اشتراک تکراری میباشد: " + code, "کد اشتراک",
                                            MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                                        execute = false;
                                        break;
                                    }
                            }

                            // The cell phone text is compared as read, with no trimming.
                            if (havePhone)
                            {
                                var phoner = _dtExcell.Rows[i]["تلفن همراه"].ToString();
                                // A blank cell phone is not checked.
                                if (phoner != string.Empty)
                                {
                                    if (CSClass.CheckDuplicatCellPhone(phoner))
                                    {
                                        // The default button is the second one, so pressing Enter
                                        // stops the import. Choosing Yes keeps the row and
                                        // checking goes on with the next rows.
                                        var result = MyMessageBoxNamespace.MyMessageBox.Show(
                                            "قبلا یک مشتری با این تلفن همراه ثبت شده است آیا ادامه میدهید؟: " + phoner,
                                            "تلفن همراه", MyMessageBoxNamespace.MyMessageBoxButton.YesNo,
                                            MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button2,
                                            MyMessageBoxNamespace.MyMessageBoxIcon.Question);
                                        if (result == DialogResult.No)
                                        {
                                            execute = false;
                                            break;
                                        }
                                        else
                                        {
                                            // The progress form is shown again before the loop
                                            // moves on to the next check.
                                            ValvoToUtilityClass.ShowProgressBarForm("در حال چک کردن فایل اکسل");
                                        }
                                    }
                                }
                            }

                            // codeAcc is used only to name the row in the error message. It is
                            // empty when the sheet has no code column.
                            if (haveAccount)
                            {
                                var codeAcc = haveCode ? _dtExcell.Rows[i]["کد اشتراک"].ToString() : string.Empty;
                                long.TryParse(_dtExcell.Rows[i]["مانده حساب"].ToString(), out var acc);
                                // A balance above zero needs a status of exactly "0" or "1". Zero,
                                // a negative number or non-numeric text stops the import unless
                                // the cell is blank, so "-500" and "abc" are both rejected while
                                // an empty cell passes.
                                if (acc > 0)
                                {
                                    // The status column is read by its exact header. If that
                                    // header is missing or changed, the indexer throws and the
                                    // outer catch logs it, so nothing is imported.
                                    if (_dtExcell.Rows[i]["وضعیت - بدهکار0 - بستانکار1"].ToString() != "0" &&
                                        _dtExcell.Rows[i]["وضعیت - بدهکار0 - بستانکار1"].ToString() != "1")
                                    {
                                        MyMessageBoxNamespace.MyMessageBox.Show(
                                            "وضعیت مانده حساب مشخص نیست: " +
                                            _dtExcell.Rows[i]["نام خانوادگی"].ToString(), "",
                                            MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                                        execute = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (_dtExcell.Rows[i]["مانده حساب"].ToString().Trim() != string.Empty)
                                    {
                                        MyMessageBoxNamespace.MyMessageBox.Show(
                                            "مبلغ مانده حساب صحیح نیست(لطفا فقط عدد وارد نمایید): \n\n" +
                                            _dtExcell.Rows[i]["مانده حساب"] + "\n\n" +
                                            _dtExcell.Rows[i]["نام خانوادگی"] + "\n\nکد اشتراک: " +
                                            codeAcc, "",
                                            MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                                        execute = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // This runs on every path out of the checks, including when no check ran.
                    ValvoToUtilityClass.CloseProgressBarForm();

                    // Here execute is reset so the import runs only when a backup file was
                    // written. If the save dialog is cancelled or GetBackup returns false, the
                    // method ends without inserting anything.
                    if (execute)
                    {
                        execute = false;
                        MyMessageBoxNamespace.MyMessageBox.Show(
                            "لطفا قبل از انجام عملیات ورود از بانک اطلاعاتی نسخه پشتیبان تهیه نمایید",
                            "ورود مشتریان از اکسل",
                            MyMessageBoxNamespace.MyMessageBoxIcon.Information);
                        // A backup is required. Without a file name chosen here, the method ends
                        // after this stage.
                        var sfd = new SaveFileDialog();
                        sfd.Filter = "Backup (*.bak)|*.bak";
                        if (sfd.ShowDialog() == DialogResult.OK && sfd.FileName != string.Empty)
                        {
                            var filePath = sfd.FileName;
                            // ".bak" is added when the chosen name does not end with it.
                            if (Path.GetExtension(filePath) != ".bak")
                                filePath += ".bak";

                            // On a false result no message appears here, and execute stays false.
                            if (DataBaseClass.GetBackup(filePath))
                            {
                                MyMessageBoxNamespace.MyMessageBox.Show(
                                    "نسخه پشتیبان با موفقیت ذخیره شد", "تهیه نسخه پشتیبان",
                                    MyMessageBoxNamespace.MyMessageBoxIcon.Success);
                                execute = true;
                            }
                        }
                    }

                    if (execute)
                    {
                        // The progress form is shown again for the insert loop and closed after
                        // it.
                        ValvoToUtilityClass.ShowProgressBarForm("عملیات ثبت مشتریان، لطفا صبر کنید...");
                        long myCode;
                        // The setting decides whether generated codes start from
                        // CSClass.GetCSEmptyCode or CSClass.GetCSLastCode. Either value is used
                        // only when the sheet has no code column.
                        if (GlobalSettingsClass.UseEmptyCodesForCS)
                            myCode = CSClass.GetCSEmptyCode();
                        else
                            myCode = CSClass.GetCSLastCode();

                        for (var i = 0; i < _dtExcell.Rows.Count; i++)
                        {
                            // When the code column exists but a cell is blank or non-numeric,
                            // TryParse leaves nameCode at 0, and 0 is passed to CSClass.Insert as
                            // the code.
                            long nameCode;
                            // Codes come from the file whenever that column exists, and myCode is
                            // then never advanced. Without the column, each row takes the next
                            // number: with a starting value of 120, the first row gets 121 and the
                            // second 122.
                            if (_dtExcell.Columns["کد اشتراک"] != null)
                                long.TryParse(_dtExcell.Rows[i]["کد اشتراک"].ToString(), out nameCode);
                            else
                                nameCode = ++myCode;

                            // The type stays Person unless the cell is exactly "1".
                            var nameType = MyStrings.Default.Person;
                            // Only the exact text "1" makes a legal person. "0", blank, "1.0" or "
                            // 1" all leave Person.
                            if (_dtExcell.Columns["حقیقی0 - حقوقی1"] != null &&
                                _dtExcell.Rows[i]["حقیقی0 - حقوقی1"].ToString() == "1")
                                nameType = MyStrings.Default.Legalperson;

                            // Every text field below defaults to an empty string when its column
                            // is absent, and is otherwise copied as read, without trimming.
                            var nameFirstNmae = string.Empty;
                            if (_dtExcell.Columns["نام"] != null)
                                nameFirstNmae = _dtExcell.Rows[i]["نام"].ToString();

                            var nameLastNmae = string.Empty;
                            if (_dtExcell.Columns["نام خانوادگی"] != null)
                                nameLastNmae = _dtExcell.Rows[i]["نام خانوادگی"].ToString();

                            var namePhone1 = string.Empty;
                            if (_dtExcell.Columns["تلفن 1"] != null)
                                namePhone1 = _dtExcell.Rows[i]["تلفن 1"].ToString();

                            var namePhone2 = string.Empty;
                            if (_dtExcell.Columns["تلفن 2"] != null)
                                namePhone2 = _dtExcell.Rows[i]["تلفن 2"].ToString();

                            var nameCellPhone = string.Empty;
                            if (_dtExcell.Columns["تلفن همراه"] != null)
                                nameCellPhone = _dtExcell.Rows[i]["تلفن همراه"].ToString();

                            var nameFax = string.Empty;
                            if (_dtExcell.Columns["فکس"] != null)
                                nameFax = _dtExcell.Rows[i]["فکس"].ToString();

                            var nameEmail = string.Empty;
                            if (_dtExcell.Columns["پست الکترونیکی"] != null)
                                nameEmail = _dtExcell.Rows[i]["پست الکترونیکی"].ToString();

                            var nameBirthDate = string.Empty;
                            if (_dtExcell.Columns["تاریخ تولد (فرمت: 1360/01/01)"] != null)
                                nameBirthDate = _dtExcell.Rows[i]["تاریخ تولد (فرمت: 1360/01/01)"].ToString();

                            // Sex stays Male unless the cell is exactly "0".
                            var nameSex = MyStrings.Default.Male;
                            // Only the exact text "0" selects female. A blank cell or "1" gives
                            // male.
                            if (_dtExcell.Columns["جنسیت - زن0 - مرد1"] != null &&
                                _dtExcell.Rows[i]["جنسیت - زن0 - مرد1"].ToString() == "0")
                                nameSex = MyStrings.Default.Fmale;

                            var nameSocialCode = string.Empty;
                            if (_dtExcell.Columns["کد ملی"] != null)
                                nameSocialCode = _dtExcell.Rows[i]["کد ملی"].ToString();

                            var nameAddress = string.Empty;
                            if (_dtExcell.Columns["آدرس"] != null)
                                nameAddress = _dtExcell.Rows[i]["آدرس"].ToString();

                            // Each row takes the clock time when it is read, so rows in one import
                            // can differ by a few moments.
                            var nameRegDate = DateTime.Now;

                            // The import marker always ends the explanation. A non-blank
                            // description from the file goes before it on its own line.
                            var nameExplain = "ورود از اکسل";
                            if (_dtExcell.Columns["توضیحات"] != null &&
                                _dtExcell.Rows[i]["توضیحات"].ToString().Trim() != string.Empty)
                                nameExplain = _dtExcell.Rows[i]["توضیحات"] + Environment.NewLine + "ورود از اکسل";

                            // Credit stays 0 when the column is missing or the cell is blank or
                            // non-numeric.
                            long nameCredit = 0;
                            if (_dtExcell.Columns["اعتبار مشتری نزد ما"] != null)
                                long.TryParse(_dtExcell.Rows[i]["اعتبار مشتری نزد ما"].ToString(), out nameCredit);

                            // The customer is always inserted with a zero balance. The opening
                            // balance from the file is recorded afterwards as a separate
                            // MoeinClass entry linked to the new row.
                            long nameRemindAccount = 0;

                            // From here on, most values are the same for every row and do not come
                            // from the sheet. The stock and price fields are passed as empty
                            // strings.
                            var nameState = true;

                            var nameIsSystem = false;

                            var nameIsDeleted = false;

                            long nameYear = 0;

                            long nameNumber = 0;

                            var nameBarcode = string.Empty;

                            var nameStuffType = string.Empty;
                            var nameStuffTypeFloat = string.Empty;
                            var nameDiscountFormula = string.Empty;
                            var nameSalesPrice = string.Empty;
                            var nameBuyPrice = string.Empty;
                            var nameStocks = string.Empty;

                            // The store comes from the global settings, not from the sheet.
                            var nameStoreID = GlobalSettingsClass.StoreID;

                            var nameWorksheetIsOpen = true;
                            var nameCommit = false;
                            var nameCanCredit = true;

                            // Can-credit defaults to true when the column is absent.
                            if (_dtExcell.Columns["امکان خرید نسیه - خاموش = 0 | روشن = 1"] != null)
                            {
                                var canCreditCell = _dtExcell.Rows[i]["امکان خرید نسیه - خاموش = 0 | روشن = 1"].ToString().Trim();
                                // bool.TryParse accepts "true" or "false" in any letter case. Any
                                // other text counts as true unless it is exactly "0". So "1" gives
                                // true, "0" false, a blank cell true, and "no" true.
                                if (!bool.TryParse(canCreditCell, out nameCanCredit))
                                    nameCanCredit = canCreditCell != "0";
                            }

                            var cswSupport = false;

                            decimal nameCSMaxCredit = 0;
                            // Each row is inserted on its own. An earlier success is not undone
                            // when a later row fails.
                            var result = CSClass.Insert(Guid.Empty, nameCode, nameType, nameFirstNmae, nameLastNmae,
                                namePhone1,
                                namePhone2, nameCellPhone, nameFax, nameEmail, nameBirthDate, nameSex, nameSocialCode,
                                nameAddress, nameRegDate, nameExplain, nameCredit, nameRemindAccount, nameState,
                                nameIsSystem, nameIsDeleted, true, nameYear, nameNumber, nameStuffType,
                                nameStuffTypeFloat, nameDiscountFormula, nameSalesPrice, nameBuyPrice, nameStocks,
                                nameStoreID, nameWorksheetIsOpen, nameCommit,
                                nameCanCredit, cswSupport, nameCSMaxCredit, string.Empty, string.Empty, string.Empty);
                            // A failed row shows its message with the last name, and the loop goes
                            // on with the next row.
                            if (!result.WorkProperly)
                            {
                                // The message from CSClass.Insert is shown when it has one,
                                // otherwise a generic text. Either way the last name is appended
                                // so the row can be found.
                                if (result.Message != string.Empty)
                                    MyMessageBoxNamespace.MyMessageBox.Show(
                                        result.Message + Environment.NewLine + nameLastNmae, "خطا",
                                        MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                                else
                                    MyMessageBoxNamespace.MyMessageBox.Show(
                                        "خطا در ورود این مشتری:" + Environment.NewLine + nameLastNmae, "خطا",
                                        MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                            }
                            else
                            {
                                // Balances are checked again here because the insert stage reads
                                // the column directly and does not reuse the check stage's flag.
                                if (_dtExcell.Columns["مانده حساب"] != null)
                                {
                                    // Only rows whose insert succeeded reach this point. A status
                                    // of "1" passes the amount as the first amount argument of
                                    // MoeinClass.Insert, and "0" passes it as the second.
                                    long.TryParse(_dtExcell.Rows[i]["مانده حساب"].ToString(), out var tempRemindAccount);
                                    // A balance of 0 or less, or a blank cell, adds no ledger
                                    // entry. For a row with 2500 and status "1", MoeinClass.Insert
                                    // gets 2500 and then 0 as its two amounts.
                                    if (tempRemindAccount > 0)
                                    {
                                        // The check stage already required "0" or "1" for every
                                        // positive balance, so one of the two inserts below runs.
                                        var resultMoeinID = new MethodReturn();
                                        if (_dtExcell.Rows[i]["وضعیت - بدهکار0 - بستانکار1"].ToString() == "1")
                                            resultMoeinID = MoeinClass.Insert("مانده حساب اول دوره", tempRemindAccount, 0,
                                                (int)DBTables.CS,
                                                result.InsertedRowID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty, false);
                                        if (_dtExcell.Rows[i]["وضعیت - بدهکار0 - بستانکار1"].ToString() == "0")
                                            resultMoeinID = MoeinClass.Insert("مانده حساب اول دوره", 0, tempRemindAccount,
                                                (int)DBTables.CS, result.InsertedRowID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty,
                                                false);

                                        // The entry is linked to the customer only when the insert
                                        // reported success and returned a row ID.
                                        if (resultMoeinID.WorkProperly && resultMoeinID.InsertedRowID != Guid.Empty)
                                            CSClass.InsertFirstAccountMoeinID(result.InsertedRowID,
                                                resultMoeinID.InsertedRowID);
                                    }
                                }
                            }
                        }

                        // The completion message appears even when some rows showed insert errors
                        // above.
                        ValvoToUtilityClass.CloseProgressBarForm();
                        MyMessageBoxNamespace.MyMessageBox.Show("عملیات ورود انجام شد", "رورد",
                            MyMessageBoxNamespace.MyMessageBoxIcon.Success);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception in any stage is logged and ends the click. Rows inserted before it
                // stay in the database.
                LogExceptions.LogThis("ImportCSByExcell", "Import", ex, true);
            }
            finally
            {
                // Closes the progress form even after an exception or an early stop.
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, when there is one, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. Only the three buttons get Click handlers, and the
        /// checkboxes have none: they are read only when the template is built. The last name box
        /// is fixed checked and disabled. The grid allows adding and deleting rows and shows row
        /// headers.
        /// </summary>
        private void InitializeComponent()
        {
            chkCode = new UserControls.Engin.MyCheckedBoxUserControl();
            chkType = new UserControls.Engin.MyCheckedBoxUserControl();
            chkFName = new UserControls.Engin.MyCheckedBoxUserControl();
            chkLName = new UserControls.Engin.MyCheckedBoxUserControl();
            chkSex = new UserControls.Engin.MyCheckedBoxUserControl();
            chkMeliCode = new UserControls.Engin.MyCheckedBoxUserControl();
            chkPhone1 = new UserControls.Engin.MyCheckedBoxUserControl();
            chkPhone2 = new UserControls.Engin.MyCheckedBoxUserControl();
            chkCellPhone = new UserControls.Engin.MyCheckedBoxUserControl();
            chkFax = new UserControls.Engin.MyCheckedBoxUserControl();
            chkEmail = new UserControls.Engin.MyCheckedBoxUserControl();
            chkCredit = new UserControls.Engin.MyCheckedBoxUserControl();
            chkAddress = new UserControls.Engin.MyCheckedBoxUserControl();
            chkDescription = new UserControls.Engin.MyCheckedBoxUserControl();
            chkRemindAccount = new UserControls.Engin.MyCheckedBoxUserControl();
            btnSelectFile = new Janus.Windows.EditControls.UIButton();
            btnExcellFormat = new Janus.Windows.EditControls.UIButton();
            gridEX1 = new Janus.Windows.GridEX.GridEX();
            btnOk = new Janus.Windows.EditControls.UIButton();
            label1 = new Label();
            label2 = new Label();
            chkCanCredit = new UserControls.Engin.MyCheckedBoxUserControl();
            chkBirthday = new UserControls.Engin.MyCheckedBoxUserControl();
            ((System.ComponentModel.ISupportInitialize)gridEX1).BeginInit();
            SuspendLayout();
            // 
            // chkCode
            // 
            chkCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkCode.AutoSize = true;
            chkCode.Location = new System.Drawing.Point(734, 73);
            chkCode.Name = "chkCode";
            chkCode.Property = null;
            chkCode.Size = new System.Drawing.Size(76, 17);
            chkCode.TabIndex = 0;
            chkCode.Text = "کد اشتراک";
            chkCode.UseVisualStyleBackColor = true;
            // 
            // chkType
            // 
            chkType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkType.AutoSize = true;
            chkType.Location = new System.Drawing.Point(577, 99);
            chkType.Name = "chkType";
            chkType.Property = null;
            chkType.Size = new System.Drawing.Size(233, 17);
            chkType.TabIndex = 1;
            chkType.Text = "حقیقی - حقوقی (حقیقی = 0 | حقوقی = 1)";
            chkType.UseVisualStyleBackColor = true;
            // 
            // chkFName
            // 
            chkFName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkFName.AutoSize = true;
            chkFName.Location = new System.Drawing.Point(771, 125);
            chkFName.Name = "chkFName";
            chkFName.Property = null;
            chkFName.Size = new System.Drawing.Size(39, 17);
            chkFName.TabIndex = 2;
            chkFName.Text = "نام";
            chkFName.UseVisualStyleBackColor = true;
            // 
            // chkLName
            // 
            chkLName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkLName.AutoSize = true;
            chkLName.Checked = true;
            chkLName.CheckState = CheckState.Checked;
            chkLName.Enabled = false;
            chkLName.Location = new System.Drawing.Point(726, 151);
            chkLName.Name = "chkLName";
            chkLName.Property = null;
            chkLName.Size = new System.Drawing.Size(84, 17);
            chkLName.TabIndex = 3;
            chkLName.Text = "نام خانوادگی";
            chkLName.UseVisualStyleBackColor = true;
            // 
            // chkSex
            // 
            chkSex.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkSex.AutoSize = true;
            chkSex.Location = new System.Drawing.Point(656, 177);
            chkSex.Name = "chkSex";
            chkSex.Property = null;
            chkSex.Size = new System.Drawing.Size(154, 17);
            chkSex.TabIndex = 4;
            chkSex.Text = "جنسیت ( زن = 0 | مرد = 1)";
            chkSex.UseVisualStyleBackColor = true;
            // 
            // chkMeliCode
            // 
            chkMeliCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkMeliCode.AutoSize = true;
            chkMeliCode.Location = new System.Drawing.Point(504, 73);
            chkMeliCode.Name = "chkMeliCode";
            chkMeliCode.Property = null;
            chkMeliCode.Size = new System.Drawing.Size(61, 17);
            chkMeliCode.TabIndex = 6;
            chkMeliCode.Text = "کد ملی";
            chkMeliCode.UseVisualStyleBackColor = true;
            // 
            // chkPhone1
            // 
            chkPhone1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkPhone1.AutoSize = true;
            chkPhone1.Location = new System.Drawing.Point(509, 99);
            chkPhone1.Name = "chkPhone1";
            chkPhone1.Property = null;
            chkPhone1.Size = new System.Drawing.Size(56, 17);
            chkPhone1.TabIndex = 7;
            chkPhone1.Text = "تلفن 1";
            chkPhone1.UseVisualStyleBackColor = true;
            // 
            // chkPhone2
            // 
            chkPhone2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkPhone2.AutoSize = true;
            chkPhone2.Location = new System.Drawing.Point(509, 125);
            chkPhone2.Name = "chkPhone2";
            chkPhone2.Property = null;
            chkPhone2.Size = new System.Drawing.Size(56, 17);
            chkPhone2.TabIndex = 8;
            chkPhone2.Text = "تلفن 2";
            chkPhone2.UseVisualStyleBackColor = true;
            // 
            // chkCellPhone
            // 
            chkCellPhone.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkCellPhone.AutoSize = true;
            chkCellPhone.Location = new System.Drawing.Point(487, 151);
            chkCellPhone.Name = "chkCellPhone";
            chkCellPhone.Property = null;
            chkCellPhone.Size = new System.Drawing.Size(78, 17);
            chkCellPhone.TabIndex = 9;
            chkCellPhone.Text = "تلفن همراه";
            chkCellPhone.UseVisualStyleBackColor = true;
            // 
            // chkFax
            // 
            chkFax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkFax.AutoSize = true;
            chkFax.Location = new System.Drawing.Point(514, 177);
            chkFax.Name = "chkFax";
            chkFax.Property = null;
            chkFax.Size = new System.Drawing.Size(51, 17);
            chkFax.TabIndex = 10;
            chkFax.Text = "فکس";
            chkFax.UseVisualStyleBackColor = true;
            // 
            // chkEmail
            // 
            chkEmail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkEmail.AutoSize = true;
            chkEmail.Location = new System.Drawing.Point(361, 73);
            chkEmail.Name = "chkEmail";
            chkEmail.Property = null;
            chkEmail.Size = new System.Drawing.Size(104, 17);
            chkEmail.TabIndex = 11;
            chkEmail.Text = "پست الکترونیکی";
            chkEmail.UseVisualStyleBackColor = true;
            // 
            // chkCredit
            // 
            chkCredit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkCredit.AutoSize = true;
            chkCredit.Location = new System.Drawing.Point(346, 99);
            chkCredit.Name = "chkCredit";
            chkCredit.Property = null;
            chkCredit.Size = new System.Drawing.Size(119, 17);
            chkCredit.TabIndex = 12;
            chkCredit.Text = "اعتبار مشتری نزد ما";
            chkCredit.UseVisualStyleBackColor = true;
            // 
            // chkAddress
            // 
            chkAddress.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkAddress.AutoSize = true;
            chkAddress.Location = new System.Drawing.Point(414, 125);
            chkAddress.Name = "chkAddress";
            chkAddress.Property = null;
            chkAddress.Size = new System.Drawing.Size(51, 17);
            chkAddress.TabIndex = 13;
            chkAddress.Text = "آدرس";
            chkAddress.UseVisualStyleBackColor = true;
            // 
            // chkDescription
            // 
            chkDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkDescription.AutoSize = true;
            chkDescription.Location = new System.Drawing.Point(399, 151);
            chkDescription.Name = "chkDescription";
            chkDescription.Property = null;
            chkDescription.Size = new System.Drawing.Size(66, 17);
            chkDescription.TabIndex = 14;
            chkDescription.Text = "توضیحات";
            chkDescription.UseVisualStyleBackColor = true;
            // 
            // chkRemindAccount
            // 
            chkRemindAccount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkRemindAccount.AutoSize = true;
            chkRemindAccount.Location = new System.Drawing.Point(176, 201);
            chkRemindAccount.Name = "chkRemindAccount";
            chkRemindAccount.Property = null;
            chkRemindAccount.Size = new System.Drawing.Size(289, 17);
            chkRemindAccount.TabIndex = 16;
            chkRemindAccount.Text = "مانده حساب ( وضعیت بدهکار = 0 | وضعیت بستانکار = 1)";
            chkRemindAccount.UseVisualStyleBackColor = true;
            // 
            // btnSelectFile
            // 
            btnSelectFile.Anchor = AnchorStyles.Top;
            btnSelectFile.Image = Resources.Down3;
            btnSelectFile.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            btnSelectFile.ImageSize = new System.Drawing.Size(24, 24);
            btnSelectFile.Location = new System.Drawing.Point(238, 230);
            btnSelectFile.Name = "btnSelectFile";
            btnSelectFile.Size = new System.Drawing.Size(170, 35);
            btnSelectFile.TabIndex = 18;
            btnSelectFile.Text = "انتخاب فایل";
            btnSelectFile.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnSelectFile.Click += new EventHandler(btnSelectFile_Click);
            // 
            // btnExcellFormat
            // 
            btnExcellFormat.Anchor = AnchorStyles.Top;
            btnExcellFormat.Image = Resources.Up3;
            btnExcellFormat.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            btnExcellFormat.ImageSize = new System.Drawing.Size(24, 24);
            btnExcellFormat.Location = new System.Drawing.Point(414, 230);
            btnExcellFormat.Name = "btnExcellFormat";
            btnExcellFormat.Size = new System.Drawing.Size(170, 35);
            btnExcellFormat.TabIndex = 17;
            btnExcellFormat.Text = "دریافت فرمت فایل اکسل";
            btnExcellFormat.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnExcellFormat.Click += new EventHandler(btnExcellFormat_Click);
            // 
            // gridEX1
            // 
            gridEX1.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEX1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEX1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridEX1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            gridEX1.GroupByBoxVisible = false;
            gridEX1.Location = new System.Drawing.Point(12, 271);
            gridEX1.Name = "gridEX1";
            gridEX1.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEX1.Size = new System.Drawing.Size(798, 169);
            gridEX1.TabIndex = 18;
            gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom;
            btnOk.Image = Resources.OK;
            btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            btnOk.ImageSize = new System.Drawing.Size(24, 24);
            btnOk.Location = new System.Drawing.Point(326, 446);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(170, 35);
            btnOk.TabIndex = 19;
            btnOk.Text = "تایید";
            btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label1.ForeColor = System.Drawing.Color.Navy;
            label1.Location = new System.Drawing.Point(226, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(587, 17);
            label1.TabIndex = 20;
            label1.Text = "لطفا مواردی که مایلید در فایل اکسل وجود داشته باشد جهت دریافت فرمت فایل اکسل انتخاب نمایید:";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label2.ForeColor = System.Drawing.Color.Red;
            label2.Location = new System.Drawing.Point(203, 38);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(416, 17);
            label2.TabIndex = 21;
            label2.Text = "(به راهنمای نوشته شده داخل پرانتز ها جهت ورود اطلاعات دقت نمایید)";
            // 
            // chkCanCredit
            // 
            chkCanCredit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkCanCredit.AutoSize = true;
            chkCanCredit.ForeColor = System.Drawing.Color.Black;
            chkCanCredit.Location = new System.Drawing.Point(110, 177);
            chkCanCredit.Name = "chkCanCredit";
            chkCanCredit.Property = null;
            chkCanCredit.Size = new System.Drawing.Size(355, 17);
            chkCanCredit.TabIndex = 15;
            chkCanCredit.Text = "این مشتری امکان خرید به صورت نسیه را دارد (خاموش = 0 | روشن = 1)";
            chkCanCredit.UseVisualStyleBackColor = true;
            // 
            // chkBirthday
            // 
            chkBirthday.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkBirthday.AutoSize = true;
            chkBirthday.Location = new System.Drawing.Point(643, 201);
            chkBirthday.Name = "chkBirthday";
            chkBirthday.Property = null;
            chkBirthday.Size = new System.Drawing.Size(167, 17);
            chkBirthday.TabIndex = 5;
            chkBirthday.Text = "تاریخ تولد (فرمت: 1360/01/01)";
            chkBirthday.UseVisualStyleBackColor = true;
            // 
            // ImportCSByExcelForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(823, 485);
            Controls.Add(chkBirthday);
            Controls.Add(chkCanCredit);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(btnOk);
            Controls.Add(gridEX1);
            Controls.Add(btnSelectFile);
            Controls.Add(btnExcellFormat);
            Controls.Add(chkRemindAccount);
            Controls.Add(chkDescription);
            Controls.Add(chkAddress);
            Controls.Add(chkCredit);
            Controls.Add(chkEmail);
            Controls.Add(chkFax);
            Controls.Add(chkCellPhone);
            Controls.Add(chkPhone2);
            Controls.Add(chkPhone1);
            Controls.Add(chkMeliCode);
            Controls.Add(chkSex);
            Controls.Add(chkLName);
            Controls.Add(chkFName);
            Controls.Add(chkType);
            Controls.Add(chkCode);
            Name = "ImportCSByExcelForm";
            Text = "ورود مشتریان از اکسل";
            ((System.ComponentModel.ISupportInitialize)gridEX1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
