/*
 * Maintains supplier records in a Windows Forms screen: a grid lists the records, a panel of input
 * controls shows and edits the selected one, and the inherited toolbar drives new, edit, save,
 * delete, cancel, refresh, search, help and exit. Toolbar handlers call CSClass to load, insert,
 * update and delete records, and SetMode then decides which parts are enabled and whether the
 * inputs are cleared. Selection runs through SetSelectedRowID, which stores the record id in
 * _selectedSupplierID, and DoEdit then copies that row's cells into the inputs. Saving a new
 * record with a positive opening balance also writes a ledger entry through MoeinClass and links
 * it back to the supplier. The _bRaiseEvent and _showSelectCustomerMessage flags keep grid reloads
 * and mouse navigation from running edit logic or popping messages.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Janus.Data;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Global;
using ValvoTo.Classes.CS;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.Forms.Help;
using ValvoTo.Forms.Global;
using ValvoTo.Classes.Moein;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// The toolbar, grid, panels, splitter and lblWall used here are not declared in this class, so
    /// they come from BaseInfoForInheritForm; this class only adds the supplier fields and the
    /// handlers wired to them.
    /// </summary>
    public class ManageAnotherSupplierForm : BaseInfoForInheritForm
    {
        #region MyProperty
        /// <summary>
        /// Reading this property has a side effect: while the id is empty and
        /// _showSelectCustomerMessage is true, it shows a "select a supplier first" box, so each
        /// read of an empty id shows the box again and callers that must stay quiet clear the flag
        /// first.
        /// </summary>
        private Guid SelectedSupplierID
        {
            get
            {
                // Both conditions are needed; the selection and mouse handlers set the flag false
                // so that landing on a row without a valid id does not interrupt the user.
                if (_selectedSupplierID == Guid.Empty && _showSelectCustomerMessage)
                {
                    MyMessageBox.Show("لطفا ابتدا تامین کننده مورد نظر را انتخاب نمایید", "تامین کننده نامشخص", MyMessageBoxIcon.Information);
                }
                return _selectedSupplierID;
            }
            // The setter only stores the value and never shows a message, so clearing the id after
            // a delete is silent.
            set { _selectedSupplierID = value; }
        }
        /// <summary>
        /// کد حسابی که انتخاب شده است. جهت انتخاب ویژگی
        /// SelectedSupplierID
        /// را استفاده نمائید
        /// </summary>
        private Guid _selectedSupplierID;

        /// <summary>
        /// کد مشتری ارسال شده ویژه جست و جوگر
        /// </summary>
        public Guid SentSupplierID
        {
            // Set only by the id-taking constructor; the first refresh looks for this id in the
            // grid and opens it for editing, after which _showSentCustomer stops it from being
            // used again.
            get;
            set;
        }
        #endregion

        #region HelperVariables
        /// <summary>
        /// نمونه فرم که توسط متد سازنده ساخته شده است.
        /// </summary>
        private static ManageAnotherSupplierForm _ManageAnotherSupplierFormInstance;

        /// <summary>
        /// نمایش پیام عدم انتخاب تامین کننده
        /// </summary>
        private bool _showSelectCustomerMessage = true;
        /// <summary>
        /// آخرین کد موجود
        /// </summary>
        private long _lastCode;
        /// <summary>
        /// رخداد اتفاق بیافتد یا خیر
        /// این متغیر جهت جلوگیری کردن از
        /// برخورد با متد های مربوط به اتفاقات
        /// مهمتر است. بسیاری از اتفاقات هنگام ساخت
        /// قسمت های کدنویسی رخ می دهند که نباید
        /// این اتفاقات حادث شوند
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// نمایش مشتری ارسال شده
        /// </summary>
        private bool _showSentCustomer = true;

        #endregion

        #region Constructor
        /// <summary>
        /// متد سازنده پیش فرض کلاس
        /// </summary>
        public ManageAnotherSupplierForm()
        {
            InitializeComponent();
            this.toolbar1.PrintButtonVisible = false;
            // These two grid events are wired here rather than in InitializeComponent, so both
            // constructors must keep these lines or selection will no longer fill the input panel.
            this.extendedGridEXView1.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
            this.extendedGridEXView1.MainGridEX.MouseClick += new MouseEventHandler(extendedGridEXView1_MouseClick);
        }

        /// <summary>
        /// متد سازنده فعال سازی کننده ویژه جست و جوگر
        /// </summary>
        public ManageAnotherSupplierForm(Guid sentSupplierID)
        {
            InitializeComponent();
            this.toolbar1.PrintButtonVisible = false;
            this.extendedGridEXView1.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
            this.extendedGridEXView1.MainGridEX.MouseClick += new MouseEventHandler(extendedGridEXView1_MouseClick);
            // Stored after InitializeComponent and before Load, so it is already set when Load
            // raises the first refresh that looks for it.
            SentSupplierID = sentSupplierID;
        }
        #endregion

        #region Contructor
        /// <summary>
        /// متد سازنده فرم: وظیفه ساخت از یک نمونه فرم و همینطور در صورتی که قبلا فرم ساخته شده باشد
        /// ارسال فرم فعال جاری می باشد.
        /// </summary>
        public static ManageAnotherSupplierForm Constructor()
        {
            // Reuses the static instance while it exists and only brings it to the front; OnClosed
            // sets the field back to null so the next call builds a fresh form, and forms created
            // directly with new are never stored here.
            if (_ManageAnotherSupplierFormInstance == null)
            {
                _ManageAnotherSupplierFormInstance = new ManageAnotherSupplierForm();
            }
            else
            {
                // Activate only brings the existing window forward; it reloads no data, so the
                // grid keeps whatever it last showed.
                _ManageAnotherSupplierFormInstance.Activate();
            }
            return _ManageAnotherSupplierFormInstance;
        }
        #endregion

        #region Events
        /// <summary>
        /// رخداد مربوط به بارگذاری فرم می باشد
        /// </summary>
        private void ManageAnotherSupplierForm_Load(object sender, EventArgs e)
        {
            // The last code is read before the grid loads so that the label and the _lastCode
            // value used by save are current from the start.
            _lastCode = CSClass.GetAnotherSupplierLastCode();
            lblLastCode.Text = _lastCode.ToString();
            // Raising the toolbar's refresh event runs toolbar1_RefreshButtonClick, which loads
            // the grid and puts the form in None mode.
            this.toolbar1.RaiseRefreshEvent();
        }
        /// <summary>
        /// رخداد کلیک بر روی دکمه تازه سازی
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Skipped in the designer so that no data access runs while the form is being edited
            // visually.
            if (ValvoToUtilityClass.DesighnMode)
                return;

            // Selection events are muted while the grid is rebuilt; otherwise each row the grid
            // passes through during loading would run DoEdit and overwrite the inputs.
            _bRaiseEvent = false;
            // A null table with false loads the normal list, unlike the search handler, which
            // passes a one-record table with true.
            CSClass.SetGridAnotherSupplier
                (extendedGridEXView1,
                lblNotPermissionForUsers, null, false);
            // این قسمت کد صرفا جهت امکان جلوگیری از ارجاع به برنامه تامین کنندگان می باشد
            if (SentSupplierID != Guid.Empty && _showSentCustomer)
            {
                // Compares ids as upper-cased text so that casing cannot cause a mismatch; for
                // example, if row 3 holds the sent id, the grid moves to row 3 and the edit event
                // runs DoEdit(true) on it.
                for (int i = 0; i < this.extendedGridEXView1.MainGridEX.RowCount; i++)
                {
                    if (extendedGridEXView1.MainGridEX.GetRow(i).Cells[CSClass.Fields.CSID.ToString()].Value.ToString().ToUpper() == SentSupplierID.ToString().ToUpper())
                    {
                        this.extendedGridEXView1.MainGridEX.MoveToRowIndex(i);
                        toolbar1.RaiseEditEvent();
                        // Both flags are restored here because the return skips the common tail,
                        // and SetMode(None) is deliberately skipped so the form stays in Edit mode
                        // on the found record.
                        _showSentCustomer = false;
                        _bRaiseEvent = true;
                        return;
                    }
                }
            }
            // Cleared even when no row matched, so only the first refresh after construction ever
            // searches for the sent id.
            _showSentCustomer = false;
            //این قسمت کد صرفا جهت امکان جلوگیری از ارجاع به برنامه تامین کنندگان می باشد
            _bRaiseEvent = true;
            // None mode clears and disables the inputs and re-enables the grid, so after a refresh
            // nothing stays selected for editing.
            SetMode(ToolbarMode.None);
        }
        /// <summary>
        /// رخداد مربوط به کلیک بر روی دکمه جدید
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            // The last code is read again because another user or screen may have added suppliers
            // since the form loaded.
            _lastCode = CSClass.GetAnotherSupplierLastCode();
            lblLastCode.Text = _lastCode.ToString();
            SetMode(ToolbarMode.New);
        }
        /// <summary>
        /// رخداد مربوط به کلیک بر روی دکمه انصراف
        /// </summary>       
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }
        /// <summary>
        /// رخداد مربوط به کلیک بر روی دکمه حذف
        /// </summary>      
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // SetSelectedRowID must run first so the id matches the current grid row; when the id
            // is empty, the getter's read on the next line shows the select-a-supplier message
            // before returning.
            this.SetSelectedRowID();
            if (SelectedSupplierID == Guid.Empty)
                return;

            if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("تامین کننده"), "حذف",
                MyMessageBoxButton.YesNo,
                MyMessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                // Only after the user answers Yes; on success, mode is set to Delete, the grid
                // reloads, and then the id is cleared so no later action targets the deleted
                // record.
                MethodReturn Result = CSClass.Delete(SelectedSupplierID, false);
                if (Result.WorkProperly)
                {
                    SetMode(ToolbarMode.Delete);
                    toolbar1.RaiseRefreshEvent();
                    SelectedSupplierID = Guid.Empty;
                }
                else
                {
                    // Shows the message from CSClass when it supplied one, otherwise a generic
                    // "stopped for an unknown reason" text.
                    if (!String.IsNullOrEmpty(Result.Message))
                        MyMessageBox.Show(Result.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// رخداد مربوط به کلیک بر روی دکمه ویرایش
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            // Refreshes the last-code label before DoEdit(true) fills the inputs from the current
            // row and switches to Edit mode.
            _lastCode = CSClass.GetAnotherSupplierLastCode();
            lblLastCode.Text = _lastCode.ToString();
            DoEdit(true);
        }
        /// <summary>
        /// رخداد مربوط به کلیک بر روی دکمه ذخیره
        /// </summary>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // AllowSave shows its own message when it fails, so nothing else happens here in that
            // case.
            if (AllowSave())
            {
                MethodReturn Result = new MethodReturn();
                if (this.toolbar1.Mode == ToolbarMode.New)
                {
                    long anotherSupplierCode = _lastCode + 1;
                    if (nebCode.Value != 0)
                        long.TryParse(nebCode.Text, out anotherSupplierCode);

                    // Inserts with an empty id, taking names, phones, fax, email, address,
                    // description and the active flag from the inputs; the literal values fill
                    // columns this form does not edit, and the store comes from
                    // GlobalSettingsClass.StoreID.
                    Result = CSClass.Insert(Guid.Empty, 0, String.Empty, txtName.Text, txtLName.Text,
                        txtPhone1.Text, txtPhone2.Text, txtCellPhone.Text, txtFax.Text, txtEmail.Text,
                     string.Empty, string.Empty, string.Empty, txtAddress.Text, DateTime.Now,
                        txtDescription.Text, 0, 0, false, false, true, chkActive.Checked, 0, 0, String.Empty, String.Empty,
                        String.Empty, string.Empty, string.Empty, String.Empty, GlobalSettingsClass.StoreID, true, false, true, // ویژگی آخر مربوط به قابل حذف بودن یا نبودن مورد می باشد
                        false, 0, String.Empty, String.Empty, string.Empty);

                    // The opening balance is written only after the supplier insert succeeds,
                    // because the ledger entry needs Result.InsertedRowID to point at the new
                    // supplier.
                    if (Result.WorkProperly)
                    {
                        //درج مانده حساب اول دوره تامین کننده در حسابداری
                        MethodReturn insertMoein = new MethodReturn();
                        // Zero or negative balances write nothing; AllowSave has already required
                        // a creditor or debtor choice whenever this value is positive.
                        if (nebFirstAccount.Value > 0)
                        {
                            //بستانکار بودن حساب
                            if (rdoCreditor.Checked)
                            {
                                // The amount goes in the first amount slot for a creditor and the
                                // second for a debtor; for example, 500000 as creditor is passed
                                // as (500000, 0) and as debtor as (0, 500000), both tagged with
                                // DBTables.CS and the new supplier id.
                                insertMoein = MoeinClass.Insert(
                                    "مانده حساب اول دوره",
                                    (long)nebFirstAccount.Value, 0, (int)DBTables.CS,
                                    Result.InsertedRowID,
                                    0, System.Guid.Empty, 0, System.Guid.Empty,
                                    System.Guid.Empty, false);
                            }
                            //بدهکار بودن حساب
                            if (rdoDebtor.Checked)
                            {
                                insertMoein = MoeinClass.Insert(
                                    "مانده حساب اول دوره",
                                    0, (long)nebFirstAccount.Value, (int)DBTables.CS,
                                    Result.InsertedRowID,
                                    0, System.Guid.Empty, 0, System.Guid.Empty,
                                    System.Guid.Empty, false);
                            }
                            // The ledger entry id is linked back to the supplier only when the
                            // ledger insert both succeeded and returned an id.
                            if (insertMoein.WorkProperly && insertMoein.InsertedRowID != Guid.Empty)
                            {
                                CSClass.InsertFirstAccountMoeinID(Result.InsertedRowID, insertMoein.InsertedRowID);
                            }
                        }
                    }
                }
                // SelectedSupplierID is read only in Edit mode because of the short-circuit, so in
                // New mode the getter's message cannot appear here.
                if (this.toolbar1.Mode == ToolbarMode.Edit && SelectedSupplierID != Guid.Empty)
                {
                    long anotherSupplierCode;
                    if (nebCode.Value != 0)
                        long.TryParse(nebCode.Text, out anotherSupplierCode);
                    else
                        anotherSupplierCode = _lastCode + 1;

                    // Updates the selected record with the same input mapping as the insert; no
                    // ledger entry is written on edit, and SetMode disables the opening-balance
                    // controls in Edit mode.
                    Result = CSClass.Update(SelectedSupplierID, 0, String.Empty, txtName.Text, txtLName.Text,
                        txtPhone1.Text, txtPhone2.Text, txtCellPhone.Text, txtFax.Text, txtEmail.Text,
                     string.Empty, string.Empty, string.Empty, txtAddress.Text, DateTime.Now,
                        txtDescription.Text, 0, 0, false, false, true, chkActive.Checked, 0, 0, String.Empty, String.Empty,
                        String.Empty, string.Empty, string.Empty, String.Empty,
                        true, false, true, // ویژگی آخر مربوط به قابل حذف بودن یا نبودن مورد می باشد
                        true, 0, String.Empty, String.Empty, string.Empty);
                }

                // Shared by both branches: on success, the last code is read again, the grid
                // reloads, and Saved mode clears and locks the inputs.
                if (Result.WorkProperly)
                {
                    _lastCode = CSClass.GetAnotherSupplierLastCode();
                    lblLastCode.Text = _lastCode.ToString();
                    // Runs before SetMode(Saved), so the refresh's own switch to None is followed
                    // by Saved, which leaves the same enabled state.
                    toolbar1.RaiseRefreshEvent();
                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    if (!String.IsNullOrEmpty(Result.Message))
                        MyMessageBox.Show(Result.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// رخداد مربوط به کلیک بر روی دکمه راهنما
        /// </summary>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Opened without a dialog, so the help window stays open beside this form.
            AnotherSuplierHelpForm noForm = new AnotherSuplierHelpForm();
            noForm.Show();
        }
        /// <summary>
        ///رخداد مربوط به کلیک بر روی دکمه خروج 
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Closing goes through ManageAnotherSupplierForm_FormClosing, which can cancel it.
            this.Close();
        }
        /// <summary>
        /// دو بار کلیک روی سطر
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Double-click behaves like the Edit button except that the last-code label is not
            // reread.
            DoEdit(true);
        }
        /// <summary>
        /// جا به جا شدن در گرید
        /// </summary>
        private void MainGridEX_SelectionChanged(object sender, System.EventArgs e)
        {
            // Ignored while the refresh handler is rebuilding the grid.
            if (!_bRaiseEvent)
                return;
            // Selection can land on rows with no valid id, so the message is muted for this
            // preview call and turned back on afterwards.
            _showSelectCustomerMessage = false;
            DoEdit(false);
            _showSelectCustomerMessage = true;
        }
        /// <summary>
        /// رخداد تغییر موقعیت موس
        /// </summary>
        private void extendedGridEXView1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Unlike SelectionChanged, this handler does not check _bRaiseEvent, so a click always
            // previews the clicked row.
            _showSelectCustomerMessage = false;
            DoEdit(false);
            _showSelectCustomerMessage = true;
        }
        /// <summary>
        /// رخداد کلیک بر روی دکمه جستجو
        /// </summary>
        private void toolbar1_SearchButtonClick(object obj, EventArgs e)
        {
            // Cancel is raised first, and the mode is checked afterwards so that search only opens
            // once the toolbar has left New and Edit.
            toolbar1.RaiseCancelEvent();
            if (toolbar1.Mode != ToolbarMode.New && toolbar1.Mode != ToolbarMode.Edit)
            {
                // The quick-search dialog is limited to this supplier type by the item-type
                // argument.
                QuichSearchCustomersForm qsf = new QuichSearchCustomersForm(UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.AnotherSuppliers);
                if (qsf.ShowDialog() == DialogResult.OK && qsf.SelectedID != Guid.Empty)
                {
                    // The grid is replaced by the single chosen record; the full list returns only
                    // on the next refresh.
                    DataTable dt = ValvoTo.Classes.CS.CSClass.GetCS(qsf.SelectedID);
                    ValvoTo.Classes.CS.CSClass.SetGridAnotherSupplier
                        (extendedGridEXView1, lblNotPermissionForUsers, dt, true);
                }
                else
                {
                    // Sets the mode directly instead of through SetMode, so the inputs are neither
                    // cleared nor locked again here.
                    toolbar1.Mode = ToolbarMode.None;
                }
                // Disposed in both outcomes because a dialog shown with ShowDialog is not disposed
                // when it closes.
                qsf.Dispose();
            }
        }
        #endregion

        #region SomeMethod
        /// <summary>
        /// بستن فرم
        /// </summary>
        private void ManageAnotherSupplierForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the toolbar does not yet allow exit, it is asked through its exit event with
            // the close reason, and AllowExit is read again afterwards to decide whether the close
            // is cancelled.
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            e.Cancel = !toolbar1.AllowExit;
        }
        /// <summary>
        /// وظیفه مشخص کردن کد مشتری انتخاب شده
        /// </summary>
        /// <returns>
        /// ردیف انتخاب شده
        /// </returns>
        private GridEXRow SetSelectedRowID()
        {
            // Returns the row whose id was used, or null; an exception is logged under this
            // screen's name and also gives null.
            try
            {
                GridEXRow currentRow = null;
                // Returning here leaves SelectedSupplierID unchanged, so it keeps whatever id the
                // last record row gave.
                if (extendedGridEXView1.CurrentRow == null || extendedGridEXView1.CurrentRow.RowType != RowType.Record)
                    return null;
                if (extendedGridEXView1.CurrentRow != null)
                {
                    // With exactly one child table the current row is used as it is; otherwise the
                    // code walks up through parent rows until it reaches a Record row or the root.
                    if (extendedGridEXView1.CurrentRow.Table.ChildTables.Count == 1)
                    {
                        currentRow = extendedGridEXView1.CurrentRow;
                    }
                    else
                    {
                        currentRow = extendedGridEXView1.CurrentRow;
                        while (currentRow.Parent != null)
                        {
                            currentRow = currentRow.Parent;
                            if (currentRow.RowType == RowType.Record)
                            {
                                break;
                            }
                        }
                    }
                    // The id is taken only when the CSID column exists, its value is not null, and
                    // the value is a Guid; every other case sets the id to Guid.Empty.
                    if (currentRow.Table.Columns[CSClass.Fields.CSID.ToString()] != null)
                        if (currentRow.Cells[CSClass.Fields.CSID.ToString()].Value != null)
                            if (currentRow.Cells[CSClass.Fields.CSID.ToString()].Value is Guid)
                                SelectedSupplierID = (Guid)(currentRow.Cells[CSClass.Fields.CSID.ToString()].Value);
                            else
                                SelectedSupplierID = Guid.Empty;
                        else
                            SelectedSupplierID = Guid.Empty;
                    else
                        SelectedSupplierID = Guid.Empty;
                }
                else
                    SelectedSupplierID = Guid.Empty;
                return currentRow;
            }
            catch (Exception ex)
            {
                // The final false is passed through to LogExceptions.LogThis, and null is returned
                // so callers treat the row as not selected.
                LogExceptions.LogThis("ManageSupplier", "SetSelectedRowID", ex, false);
                return null;
            }
        }
        /// <summary>
        /// وظیفه نمایش اطلاعات ایجاد شده از مشتری
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // Fills the inputs only when there is both a row and a non-empty id, so header rows
            // and failed lookups leave the inputs as they were.
            GridEXRow currentRow = SetSelectedRowID();
            if (SelectedSupplierID != Guid.Empty && currentRow != null)
            {
                // Shows the cached last code; it is not read from the database here.
                lblLastCode.Text = _lastCode.ToString();
                decimal anotherSupplierCode;
                // A code that does not parse as a decimal leaves 0, which is what TryParse outputs
                // on failure.
                decimal.TryParse(currentRow.Cells[CSClass.Fields.AnotherSupplierCode.ToString()].Value.ToString(), out anotherSupplierCode);
                nebCode.Value = anotherSupplierCode;
                txtName.Text = currentRow.Cells[CSClass.Fields.Name.ToString()].Value.ToString();
                txtLName.Text = currentRow.Cells[CSClass.Fields.LName.ToString()].Value.ToString();
                txtPhone1.Text = currentRow.Cells[CSClass.Fields.Phone1.ToString()].Value.ToString();
                txtPhone2.Text = currentRow.Cells[CSClass.Fields.Phone2.ToString()].Value.ToString();
                txtCellPhone.Text = currentRow.Cells[CSClass.Fields.CellPhone.ToString()].Value.ToString();
                txtFax.Text = currentRow.Cells[CSClass.Fields.Fax.ToString()].Value.ToString();
                txtEmail.Text = currentRow.Cells[CSClass.Fields.EMail.ToString()].Value.ToString();
                txtAddress.Text = currentRow.Cells[CSClass.Fields.Address.ToString()].Value.ToString();
                txtDescription.Text = currentRow.Cells[CSClass.Fields.Description.ToString()].Value.ToString();
                bool active;
                // Only text that bool.TryParse accepts, such as True or False, sets the box; any
                // other text unchecks it.
                bool.TryParse(currentRow.Cells[CSClass.Fields.Active.ToString()].Value.ToString(), out active);
                chkActive.Checked = active;
                // True from the Edit button and double-click switches to Edit mode; false from
                // selection and mouse clicks only previews the row.
                if (setMode)
                    SetMode(ToolbarMode.Edit);
            }
        }
        /// <summary>
        /// مشخص کردن مجاز به ذخیره
        /// </summary>
        private bool AllowSave()
        {
            // Checks only the direct children of pnlControls, marking every failing control before
            // a single message is shown, so the user sees all missing fields at once.
            bool retVal = true;
            foreach (Control CurrentControl in this.pnlControls.Controls)
            {
                if (CurrentControl is MyTextBoxUserControl)
                {
                    MyTextBoxUserControl cnt = CurrentControl as MyTextBoxUserControl;
                    // A text box fails only when it is marked IsForce and holds nothing but
                    // whitespace; in the designer, only txtLName is marked IsForce.
                    if (cnt.IsForce && cnt.Text.Trim() == String.Empty)
                    {
                        cnt.CheckForcing();
                        retVal = false;
                    }
                }
                // A number box fails whenever IsFill is false, whatever its IsForce setting.
                if (CurrentControl is MyNumberEditBoxUserControl)
                {
                    MyNumberEditBoxUserControl cnt = CurrentControl as MyNumberEditBoxUserControl;
                    if (!cnt.IsFill)
                    {
                        cnt.CheckForcing();
                        retVal = false;
                    }
                }
            }

            if (!retVal)
            {
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Information);
                return false;
            }

            // A positive opening balance must say which side it is on, because save writes the
            // ledger amount to one side or the other.
            if (nebFirstAccount.Value > 0 && !rdoCreditor.Checked && !rdoDebtor.Checked)
            {
                MyMessageBox.Show("لطفا ماهیت مانده حساب اول دوره را مشخص نمایید", "هشدار", MyMessageBoxIcon.Information);
                return false;
            }

            return true;
        }
        /// <summary>
        /// مشخص کردن مد فعال
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // Skipped in the designer, like refresh, so toolbar and panel states are not changed
            // while the form is edited visually.
            if (ValvoToUtilityClass.DesighnMode)
                return;

            // The toolbar mode is set before the switch so that save, search and close see the new
            // mode.
            this.toolbar1.Mode = toolbarMode;
            bool clearTextbox = false; // مشخص کردن خالی شدن متن تکست باکس ها و سایر کنترل های کاربری
            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    clearTextbox = true;
                    pnlControls.Enabled = true;
                    nebCode.Focus();
                    toolbar1.EditButtonEnabled = false;
                    this.extendedGridEXView1.Enabled = false;
                    // The opening balance can be entered only for a new record; Edit mode disables
                    // these three controls.
                    nebFirstAccount.Enabled =
                    rdoDebtor.Enabled =
                    rdoCreditor.Enabled = true;
                    break;
                case ToolbarMode.Edit:
                    pnlControls.Enabled = true;
                    nebCode.Focus();
                    this.extendedGridEXView1.Enabled = false;
                    toolbar1.EditButtonEnabled = false;
                    nebFirstAccount.Enabled =
                    rdoDebtor.Enabled =
                    rdoCreditor.Enabled = false;
                    break;
                // These four modes share one state: inputs cleared and locked, the grid usable
                // again, and the edit button available.
                case ToolbarMode.None: // فعال شدن کی برای جست و جوها
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    clearTextbox = true;
                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    this.extendedGridEXView1.Enabled = true;
                    break;
            }
            // Text boxes and number boxes are both emptied, and the active box goes back to
            // checked, which is the default for a new record.
            if (clearTextbox)
            {
                foreach (Control CurrentControl in this.pnlControls.Controls)
                {
                    if (CurrentControl is MyTextBoxUserControl)
                    {
                        CurrentControl.Text = String.Empty;
                    }
                }
                foreach (Control CurrentControl in this.pnlControls.Controls)
                {
                    if (CurrentControl is MyNumberEditBoxUserControl)
                    {
                        CurrentControl.Text = String.Empty;
                    }
                }
                txtLName.Text = String.Empty;
                chkActive.Checked = true;
            }
        }
        #endregion

        #region DisPose
        /// <summary>
        /// آزاد سازی نمونه ساخته شده از فرم هنگام بسته شدن
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Only the instance held by Constructor is disposed and released, so the next
            // Constructor call builds a new form.
            if (_ManageAnotherSupplierFormInstance == this)
            {
                _ManageAnotherSupplierFormInstance.Dispose();
                _ManageAnotherSupplierFormInstance = null;
            }
            base.OnClosed(e);
        }
        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup, then the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nebCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFax = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCellPhone = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPhone2 = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPhone1 = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAddress = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.lblFName = new System.Windows.Forms.Label();
            this.txtName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.lblLastCode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLName = new System.Windows.Forms.Label();
            this.txtLName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label12 = new System.Windows.Forms.Label();
            this.txtEmail = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.chkActive = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.rdoCreditor = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.rdoDebtor = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.nebFirstAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(774, 31);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            this.toolbar1.SearchButtonClick += new ValvoTo.UserControls.Global.SearchEventHandler(this.toolbar1_SearchButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(774, 281);
            this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lblLName);
            this.pnlControls.Controls.Add(this.panel1);
            this.pnlControls.Controls.Add(this.txtLName);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.nebFirstAccount);
            this.pnlControls.Controls.Add(this.chkActive);
            this.pnlControls.Controls.Add(this.txtEmail);
            this.pnlControls.Controls.Add(this.label12);
            this.pnlControls.Controls.Add(this.label10);
            this.pnlControls.Controls.Add(this.txtFax);
            this.pnlControls.Controls.Add(this.label9);
            this.pnlControls.Controls.Add(this.txtCellPhone);
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.txtPhone2);
            this.pnlControls.Controls.Add(this.label7);
            this.pnlControls.Controls.Add(this.txtPhone1);
            this.pnlControls.Controls.Add(this.label6);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.label5);
            this.pnlControls.Controls.Add(this.txtAddress);
            this.pnlControls.Controls.Add(this.lblFName);
            this.pnlControls.Controls.Add(this.txtName);
            this.pnlControls.Controls.Add(this.lblLastCode);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.nebCode);
            this.pnlControls.Location = new System.Drawing.Point(12, 2);
            this.pnlControls.Size = new System.Drawing.Size(762, 258);
            this.pnlControls.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 297);
            this.pnlBottom.Size = new System.Drawing.Size(774, 281);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(774, 263);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 294);
            this.splitter.Size = new System.Drawing.Size(774, 3);
            // 
            // lblWall
            // 
            this.lblWall.Location = new System.Drawing.Point(7, 12);
            this.lblWall.Size = new System.Drawing.Size(755, 40);
            // 
            // nebCode
            // 
            this.nebCode.AllowDot = false;
            this.nebCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCode.IsForce = false;
            this.nebCode.IsNumber = true;
            this.nebCode.IsPhone = false;
            this.nebCode.Location = new System.Drawing.Point(509, 12);
            this.nebCode.MaxLength = 20;
            this.nebCode.Name = "nebCode";
            this.nebCode.Property = null;
            this.nebCode.RaiseEvent = true;
            this.nebCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCode.Size = new System.Drawing.Size(134, 21);
            this.nebCode.TabIndex = 0;
            this.nebCode.Text = "0";
            this.nebCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(649, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "کد تامین کننده:";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(361, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "فکس:";
            // 
            // txtFax
            // 
            this.txtFax.AllowDot = false;
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFax.IsForce = false;
            this.txtFax.IsNumber = true;
            this.txtFax.IsPhone = true;
            this.txtFax.Location = new System.Drawing.Point(205, 93);
            this.txtFax.MaxLength = 50;
            this.txtFax.Name = "txtFax";
            this.txtFax.Property = null;
            this.txtFax.RaiseEvent = true;
            this.txtFax.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFax.Size = new System.Drawing.Size(150, 21);
            this.txtFax.TabIndex = 7;
            this.txtFax.Text = "0";
            this.txtFax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFax.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(361, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 36;
            this.label9.Text = "تلفن همراه:";
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.AllowDot = false;
            this.txtCellPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCellPhone.IsForce = false;
            this.txtCellPhone.IsNumber = true;
            this.txtCellPhone.IsPhone = true;
            this.txtCellPhone.Location = new System.Drawing.Point(205, 66);
            this.txtCellPhone.MaxLength = 50;
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Property = null;
            this.txtCellPhone.RaiseEvent = true;
            this.txtCellPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCellPhone.Size = new System.Drawing.Size(150, 21);
            this.txtCellPhone.TabIndex = 6;
            this.txtCellPhone.Text = "0";
            this.txtCellPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCellPhone.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(361, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "تلفن2:";
            // 
            // txtPhone2
            // 
            this.txtPhone2.AllowDot = false;
            this.txtPhone2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone2.IsForce = false;
            this.txtPhone2.IsNumber = true;
            this.txtPhone2.IsPhone = true;
            this.txtPhone2.Location = new System.Drawing.Point(205, 39);
            this.txtPhone2.MaxLength = 50;
            this.txtPhone2.Name = "txtPhone2";
            this.txtPhone2.Property = null;
            this.txtPhone2.RaiseEvent = true;
            this.txtPhone2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPhone2.Size = new System.Drawing.Size(150, 21);
            this.txtPhone2.TabIndex = 5;
            this.txtPhone2.Text = "0";
            this.txtPhone2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(361, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "تلفن1:";
            // 
            // txtPhone1
            // 
            this.txtPhone1.AllowDot = false;
            this.txtPhone1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone1.IsForce = false;
            this.txtPhone1.IsNumber = true;
            this.txtPhone1.IsPhone = true;
            this.txtPhone1.Location = new System.Drawing.Point(205, 12);
            this.txtPhone1.MaxLength = 50;
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Property = null;
            this.txtPhone1.RaiseEvent = true;
            this.txtPhone1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPhone1.Size = new System.Drawing.Size(150, 21);
            this.txtPhone1.TabIndex = 4;
            this.txtPhone1.Text = "0";
            this.txtPhone1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(361, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(205, 196);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(150, 29);
            this.txtDescription.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(361, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "آدرس:";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.ChangeFocusOnEnter = true;
            this.txtAddress.IsEnglishBox = false;
            this.txtAddress.IsForce = false;
            this.txtAddress.Location = new System.Drawing.Point(205, 146);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Property = null;
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(150, 46);
            this.txtAddress.TabIndex = 9;
            // 
            // lblFName
            // 
            this.lblFName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFName.AutoSize = true;
            this.lblFName.Location = new System.Drawing.Point(650, 72);
            this.lblFName.Name = "lblFName";
            this.lblFName.Size = new System.Drawing.Size(24, 13);
            this.lblFName.TabIndex = 31;
            this.lblFName.Text = "نام:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.ChangeFocusOnEnter = true;
            this.txtName.IsEnglishBox = false;
            this.txtName.IsForce = false;
            this.txtName.Location = new System.Drawing.Point(509, 69);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Property = null;
            this.txtName.Size = new System.Drawing.Size(134, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblLastCode
            // 
            this.lblLastCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastCode.Location = new System.Drawing.Point(509, 39);
            this.lblLastCode.Name = "lblLastCode";
            this.lblLastCode.Size = new System.Drawing.Size(134, 13);
            this.lblLastCode.TabIndex = 28;
            this.lblLastCode.Text = "0";
            this.lblLastCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(649, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "آخرین کد:";
            // 
            // lblLName
            // 
            this.lblLName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLName.AutoSize = true;
            this.lblLName.Location = new System.Drawing.Point(649, 99);
            this.lblLName.Name = "lblLName";
            this.lblLName.Size = new System.Drawing.Size(69, 13);
            this.lblLName.TabIndex = 42;
            this.lblLName.Text = "نام خانوادگی:";
            // 
            // txtLName
            // 
            this.txtLName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLName.ChangeFocusOnEnter = true;
            this.txtLName.IsEnglishBox = false;
            this.txtLName.IsForce = true;
            this.txtLName.Location = new System.Drawing.Point(509, 96);
            this.txtLName.MaxLength = 50;
            this.txtLName.Name = "txtLName";
            this.txtLName.Property = null;
            this.txtLName.Size = new System.Drawing.Size(134, 21);
            this.txtLName.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(361, 123);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 44;
            this.label12.Text = "پست الکترونیکی:";
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmail.ChangeFocusOnEnter = true;
            this.txtEmail.IsEnglishBox = true;
            this.txtEmail.IsForce = false;
            this.txtEmail.Location = new System.Drawing.Point(205, 120);
            this.txtEmail.MaxLength = 255;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Property = null;
            this.txtEmail.Size = new System.Drawing.Size(150, 21);
            this.txtEmail.TabIndex = 8;
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(774, 281);
            this.lblNotPermissionForUsers.TabIndex = 9;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن تامین کنندگان را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // chkActive
            // 
            this.chkActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActive.AutoSize = true;
            this.chkActive.ForeColor = System.Drawing.Color.Red;
            this.chkActive.Location = new System.Drawing.Point(308, 234);
            this.chkActive.Name = "chkActive";
            this.chkActive.Property = null;
            this.chkActive.Size = new System.Drawing.Size(47, 17);
            this.chkActive.TabIndex = 11;
            this.chkActive.Text = "فعال";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // rdoCreditor
            // 
            this.rdoCreditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoCreditor.AutoSize = true;
            this.rdoCreditor.Location = new System.Drawing.Point(28, 4);
            this.rdoCreditor.Name = "rdoCreditor";
            this.rdoCreditor.Size = new System.Drawing.Size(63, 17);
            this.rdoCreditor.TabIndex = 1;
            this.rdoCreditor.TabStop = true;
            this.rdoCreditor.Text = "بستانکار";
            this.rdoCreditor.UseVisualStyleBackColor = true;
            // 
            // rdoDebtor
            // 
            this.rdoDebtor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoDebtor.AutoSize = true;
            this.rdoDebtor.Location = new System.Drawing.Point(97, 3);
            this.rdoDebtor.Name = "rdoDebtor";
            this.rdoDebtor.Size = new System.Drawing.Size(55, 17);
            this.rdoDebtor.TabIndex = 0;
            this.rdoDebtor.TabStop = true;
            this.rdoDebtor.Text = "بدهکار";
            this.rdoDebtor.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(649, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 73;
            this.label4.Text = "مانده حساب اول دوره:";
            // 
            // nebFirstAccount
            // 
            this.nebFirstAccount.AllowDot = false;
            this.nebFirstAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebFirstAccount.IsForce = false;
            this.nebFirstAccount.IsNumber = false;
            this.nebFirstAccount.IsPhone = false;
            this.nebFirstAccount.Location = new System.Drawing.Point(509, 146);
            this.nebFirstAccount.MaxLength = 50;
            this.nebFirstAccount.Name = "nebFirstAccount";
            this.nebFirstAccount.Property = null;
            this.nebFirstAccount.RaiseEvent = true;
            this.nebFirstAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebFirstAccount.Size = new System.Drawing.Size(134, 21);
            this.nebFirstAccount.TabIndex = 3;
            this.nebFirstAccount.Text = "0";
            this.nebFirstAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebFirstAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.rdoCreditor);
            this.panel1.Controls.Add(this.rdoDebtor);
            this.panel1.Location = new System.Drawing.Point(491, 169);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(168, 27);
            this.panel1.TabIndex = 74;
            // 
            // ManageAnotherSupplierForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 578);
            this.Name = "ManageAnotherSupplierForm";
            this.Text = "معرفی تامین کنندگان غیر تجاری";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageAnotherSupplierForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageAnotherSupplierForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The code box; save and DoEdit read and write it through Value and Text.
        /// </summary>
        private MyNumberEditBoxUserControl nebCode;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Fax and the three phone fields are number edit boxes marked IsPhone in the designer, yet
        /// save reads them through Text like the text boxes.
        /// </summary>
        private MyNumberEditBoxUserControl txtFax;
        private System.Windows.Forms.Label label9;
        private MyNumberEditBoxUserControl txtCellPhone;
        private System.Windows.Forms.Label label8;
        private MyNumberEditBoxUserControl txtPhone2;
        private System.Windows.Forms.Label label7;
        private MyNumberEditBoxUserControl txtPhone1;
        private System.Windows.Forms.Label label6;
        private MyTextBoxUserControl txtDescription;
        private System.Windows.Forms.Label label5;
        private MyTextBoxUserControl txtAddress;
        private System.Windows.Forms.Label lblFName;
        private MyTextBoxUserControl txtName;
        /// <summary>
        /// Shows _lastCode, updated on load, new, edit and after a successful save.
        /// </summary>
        private System.Windows.Forms.Label lblLastCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLName;
        private MyTextBoxUserControl txtLName;
        private System.Windows.Forms.Label label12;
        private MyTextBoxUserControl txtEmail;
        /// <summary>
        /// Passed to SetGridAnotherSupplier along with the grid; it fills the bottom panel and
        /// starts hidden.
        /// </summary>
        private System.Windows.Forms.Label lblNotPermissionForUsers;
        private MyCheckedBoxUserControl chkActive;
        /// <summary>
        /// The two balance-side radio buttons sit inside panel1, so they form their own group and
        /// AllowSave's scan of pnlControls does not reach them.
        /// </summary>
        private MyRadioButtonUserControl rdoCreditor;
        private MyRadioButtonUserControl rdoDebtor;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Opening balance, used only when a new record is saved; its value is cast to long for the
        /// ledger entry.
        /// </summary>
        private MyNumberEditBoxUserControl nebFirstAccount;
        /// <summary>
        /// Holds only the creditor and debtor radio buttons.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        #endregion
    }
}
