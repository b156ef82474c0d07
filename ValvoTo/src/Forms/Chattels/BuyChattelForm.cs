/*
 * Manages purchase documents for chattel goods. The user picks a good, count, price, supplier,
 * store, receiver and location, then saves through a payment dialog. The static Constructor hands
 * out one shared instance, which OnClosed clears. Toolbar clicks drive SetMode, which enables or
 * clears the input panel, while grid selection and double-click call DoEdit to copy the current
 * row into the inputs. Saving either inserts a new document or deletes and rewrites the selected
 * one, then posts ledger entries via InsertMoein, with _bRaiseEvents turned off around grid
 * refreshes and field clearing so the events these cause are ignored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Chattels;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Cheque;
using System.Data.SqlClient;
using ValvoTo.Classes.Cash;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.CS;

namespace ValvoTo.Forms.Chattels
{
    public partial class BuyChattelForm : ValvoTo.Forms.Global.ForInheritForm
    {
        #region Properties

        /// <summary>
        /// Single shared instance handed out by Constructor; OnClosed sets it back to null so a
        /// closed form is not reused.
        /// </summary>
        private static BuyChattelForm _buyChattelFormInstance;
        /// <summary>
        /// Good for the document being entered, set by the good picker or by DoEdit; AllowSave
        /// refuses to save while it is null, and the save handler reads its ID, group and name.
        /// </summary>
        private Good _selectedGood;
        /// <summary>
        /// Backing value for SelectedRowID; it is never reset, so it keeps the last record ID that
        /// was read.
        /// </summary>
        private Guid _selectedRowID;
        /// <summary>
        /// Document number passed to InsertMoein: filled from Insert on a new save, or read from
        /// the grid row in DoEdit when editing.
        /// </summary>
        private string _docNumber;
        private Guid SelectedRowID
        {
            get
            {
                // The ID is read only when the grid has a root table and its current row is a data
                // record, not a group or other row type; otherwise the previous value is returned,
                // which is Guid.Empty only until a record has been read.
                if (extendedGridEXView1.MainGridEX.RootTable != null &&
                    extendedGridEXView1.MainGridEX.CurrentRow != null &&
                    extendedGridEXView1.MainGridEX.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
                {
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsDocClass.Fields.ID.ToString()] != null)
                    {
                        _selectedRowID = (Guid)extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.ID.ToString()].Value;
                    }
                }
                return _selectedRowID;
            }
        }
        /// <summary>
        /// Chooses between Insert and Delete-then-Update in the save handler; DoEdit sets it, and
        /// the New, Cancel and Delete handlers clear it.
        /// </summary>
        private bool _isEdit;
        /// <summary>
        /// While false, MainGridEX_SelectionChanged and txtSupplier_ItemSelected return at once.
        /// RefreshGrid and the clearing step in SetMode turn it off so their own changes to the
        /// grid and supplier box neither start an edit nor overwrite the code box.
        /// </summary>
        private bool _bRaiseEvents = true;
        private bool _showSelectedRowMessage = true;

        #endregion

        #region Constructor

        public BuyChattelForm()
        {
            InitializeComponent();
        }

        /// this Constructor for only create an instance of buychattelform
        /// </summary>
        public static BuyChattelForm Constructor()
        {
            // Creates the form on the first call; later calls bring the existing window forward
            // and return the same object.
            if (_buyChattelFormInstance == null)
            {
                _buyChattelFormInstance = new BuyChattelForm();
            }
            else
            {
                _buyChattelFormInstance.Activate();
            }
            return _buyChattelFormInstance;
        }

        /// <summary>
        /// به هنگام اجرای فرم، قطعه کدی که باید در این مورد ابتدا بارگزاری گردد
        /// این متد ایونت load فرم می باشد که به هنگام بارگزاری، رشته هایی از دیتابیس را میخواند
        /// و لیست آنها را بر روی صفحه فرم ظاهر مینماید
        /// </summary>
        private void BuyChattelForm_Load(object sender, EventArgs e)
        {
            // Subscribed here rather than in InitializeComponent; the handler loads the selected
            // row into the inputs without changing the toolbar mode.
            extendedGridEXView1.MainGridEX.SelectionChanged += new EventHandler(MainGridEX_SelectionChanged);
            // Asks the toolbar to raise its refresh event, whose click handler loads the combo
            // lists and the grid.
            toolbar1.RaiseRefreshEvent();
        }

        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;

            // Passing false fills the fields from the row but leaves the toolbar and panel state
            // as they are, so browsing the grid does not switch the form into edit mode.
            DoEdit(false);
        }

        #endregion

        #region ToolbarUserControl Methods

        private void toolbarUserControl1_NewButtonClick(object obj, EventArgs e)
        {
            _isEdit = false;
            SetMode(ToolbarMode.New);
        }

        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }

        private void toolbarUserControl1_DeleteButtonClick(object obj, EventArgs e)
        {
            if (extendedGridEXView1.CurrentRow != null)
            {
                // Proceeds only when the current row's table has an ID column; that cell's value
                // is turned into a string and parsed back into a Guid.
                if (extendedGridEXView1.CurrentRow.Table.Columns[ChattelsGoodClass.Fields.ID.ToString()] != null)
                {
                    // Cleared so that a later save after this delete takes the insert path.
                    _isEdit = false;
                    if (MyMessageBoxNamespace.MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("سند"), "حذف", MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Delete is called with true here, while the edit path in the save handler
                        // passes false; on success the grid reloads and the cash amount change is
                        // announced.
                        if (ChattelsDocClass.Delete(new Guid(extendedGridEXView1.CurrentRow.Cells[ChattelsGoodClass.Fields.ID.ToString()].Value.ToString()), true))
                        {
                            RefreshGrid();
                            CashDocClass.OnCashAmountChanged();
                        }
                    }
                }
            }
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            _isEdit = false;
            SetMode(ToolbarMode.Cancel);
        }

        private void toolbarUserControl1_SaveButtonClick(object obj, EventArgs e)
        {
            // Validation runs before the payment dialog opens, so an incomplete form never reaches
            // PayMethodForm.
            if (!AllowSave())
                return;


            // These locals start empty or zero and are the starting values passed to
            // PayMethodForm; only an OK result replaces them, and payByCredit is never updated
            // because the credit option is hidden.
            Guid cashID = Guid.Empty;
            Guid branchID = Guid.Empty;
            DataTable cheqIss = null;
            DataTable bestankarorBed = null;
            PayChequeCollection rcs = new PayChequeCollection();
            long payByCash = 0;
            long payByBranch = 0;
            long payByCheque = 0;
            long payByCredit = 0;

            // Stays Guid.Empty only when no supplier is picked, which AllowSave has already ruled
            // out.
            Guid supplierID = Guid.Empty;
            if (txtSupplier.SelectedID != Guid.Empty)
            {
                supplierID = txtSupplier.SelectedID;
            }

            // The total is the count times the whole-number price, cast to long. For example, 3
            // items at 12500 give 37500. The same amount is posted by InsertMoein below.
            PayMethodForm pm = new PayMethodForm(branchID, cheqIss, payByCash, payByBranch, payByCredit,
                (long)((long)nebPrice.Value * nebCount.Value), UserControls.Cheque.PayChequeUserControl.CalledBy.Buy, Guid.Empty,
                "خرید اموال (" + _selectedGood.GoodName + ")", supplierID, Guid.Empty, Guid.Empty, rcs, bestankarorBed);
            pm.ShowCredit = false;
            // Cancelling the payment dialog leaves without writing anything; on OK the chosen cash
            // box, branch, cheques and per-method amounts are copied out before the dialog is
            // disposed.
            if (pm.ShowDialog() == DialogResult.OK)
            {
                cashID = pm.CashID;
                branchID = pm.BranchID;
                cheqIss = pm.ChequeIDs;
                rcs = pm.PayCheques;
                bestankarorBed = pm.BestankarGetOrPayDoc;
                payByCash = pm.PayByCash;
                payByBranch = pm.PayByBranch;
                payByCheque = pm.PayByCheque;
                pm.Dispose();
            }
            else
            {
                return;
            }

            // Stays Guid.Empty when no store is selected or the selected value is not a Guid.
            Guid storeID = Guid.Empty;

            if (cmbStore.SelectedValue != null && cmbStore.SelectedValue is Guid)
            {
                storeID = (Guid)cmbStore.SelectedValue;
            }

            long newDocNumber = 0;

            // Starts as failed, so the ledger posting and refresh below are skipped unless Insert
            // or Update reports success.
            MethodReturn Result = new MethodReturn();
            Result.WorkProperly = false;


            if (!_isEdit)
            {
                // The price is cast to long, dropping any fraction, and the new document number
                // comes back by ref and is kept in _docNumber for the ledger entries.
                Result = ChattelsDocClass.Insert(_selectedGood.GoodID, nebCount.Value, (long)nebPrice.Value, txtSupplier.SelectedID, storeID, cmbLocation.Text, cmbPerson.Text, txtDescription.Text, cashID, branchID, payByCash, payByBranch, payByCheque, ref newDocNumber, false);
                _docNumber = newDocNumber.ToString();
            }
            else
            {
                // The existing document is deleted with false and then rewritten under the same ID
                // by Update; SelectedRowID is read again for each call, so the current grid row
                // must not change in between.
                ChattelsDocClass.Delete(this.SelectedRowID, false);
                Result = ChattelsDocClass.Update(this.SelectedRowID, _selectedGood.GoodID, nebCount.Value, (long)nebPrice.Value, txtSupplier.SelectedID, storeID, cmbLocation.Text, cmbPerson.Text, txtDescription.Text, cashID, branchID, payByCash, payByBranch, payByCheque);
            }

            if (Result.WorkProperly)
            {
                // Ledger rows are posted only after a successful write. They use the same total
                // shown in the payment dialog, the good's group and name, the row ID from the
                // result and the current _docNumber.
                ChattelsDocClass.InsertMoein((long)((long)nebPrice.Value * nebCount.Value), payByCash, payByBranch, branchID, _selectedGood.GroupID, Result.InsertedRowID, cheqIss, bestankarorBed, rcs, _selectedGood.GoodName, _docNumber, txtSupplier.SelectedID, false);

                RefreshGrid();
                // Saved mode clears the inputs and disables the panel after the grid has reloaded.
                SetMode(ToolbarMode.Saved);
            }
            // Runs whenever the payment dialog was accepted, even when Insert or Update did not
            // succeed.
            CashDocClass.OnCashAmountChanged();
        }

        private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Stores are bound with a value member so cmbStore.SelectedValue yields the store Guid
            // used on save and in DoEdit.
            cmbStore.DataSource = StoreClass.GetAllStores(false, true);
            cmbStore.ValueMember = StoreClass.Fields.StoreID.ToString();
            cmbStore.DisplayMember = StoreClass.Fields.StoreName.ToString();

            // Persons and locations get only a display member; the save handler and DoEdit work
            // with their Text rather than a selected value.
            cmbPerson.DataSource = ChattelsDocClass.GetPersons();
            cmbPerson.DisplayMember = ChattelsDocClass.Fields.Person.ToString();

            cmbLocation.DataSource = ChattelsDocClass.GetLocations();
            cmbLocation.DisplayMember = ChattelsDocClass.Fields.Location.ToString();

            RefreshGrid();
            // None mode clears every input and disables the panel until New or Edit is chosen.
            SetMode(ToolbarMode.None);
        }

        #endregion

        #region ExtendedGridEXView And AdvancedSearch Methods

        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // A double-click loads the row and, unlike a selection change, switches the toolbar to
            // Edit.
            DoEdit(true);
        }

        private void btnEditSupplier_Click(object sender, EventArgs e)
        {
            ManageAnotherSupplierForm manageAnotherSupplierForm = new ManageAnotherSupplierForm();
            // The current supplier is passed to the management form unless it is empty or the
            // unknown-supplier ID.
            if (txtSupplier.SelectedID != Guid.Empty && txtSupplier.SelectedID != BaseObjects.UnKnownSupplierID)
            {
                manageAnotherSupplierForm.SentSupplierID = txtSupplier.SelectedID;
            }

            if (!manageAnotherSupplierForm.IsDisposed)
            {
                manageAnotherSupplierForm.ShowDialog();
            }

            // A non-empty SentSupplierID after the dialog closes becomes the selected supplier,
            // and its name is fetched for display.
            if (manageAnotherSupplierForm.SentSupplierID != Guid.Empty)
            {
                txtSupplier.SelectedID = manageAnotherSupplierForm.SentSupplierID;
                txtSupplier.Text = CSClass.GetCSName(manageAnotherSupplierForm.SentSupplierID);
            }

            manageAnotherSupplierForm.Dispose();
        }

        #endregion

        #region ToolbarUserControl methods


        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }

        private void goodTextBox_GoodSelected(Good good)
        {
            // Only stored here; the good's ID, group and name are read when saving.
            _selectedGood = good;
        }

        #endregion

        #region Other Method

        private void nebSupplierCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only on Enter (character code 13): the typed code is cast to long and looked up
            // among the other suppliers.
            if (e.KeyChar == 13)
            {
                Guid supplierID = CSClass.GetAnotherSupplierID((long)nebSupplierCode.Value);
                if (supplierID != Guid.Empty)
                {
                    txtSupplier.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.AnotherSuppliers;
                    txtSupplier.SelectedID = supplierID;
                    txtSupplier.Text = CSClass.GetCSName(supplierID);
                }
                else
                {
                    // An unknown code blanks the supplier text but leaves txtSupplier.SelectedID
                    // as it was.
                    txtSupplier.Text = string.Empty;
                }
            }
        }

        private void txtSupplier_ItemSelected(Guid id, string code)
        {
            if (!_bRaiseEvents)
                return;

            // Copies the chosen supplier's code into the code box, the reverse of the Enter lookup
            // in nebSupplierCode_KeyPress.
            nebSupplierCode.Text = code;
        }

        private void txtSupplier_TextChange()
        {
            // Text that is only whitespace counts as empty and resets the code to zero.
            if (txtSupplier.Text.Trim() == string.Empty)
            {
                nebSupplierCode.Value = decimal.Zero;
            }
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            Help.BuyChatelHelpForm frm = new Help.BuyChatelHelpForm();
            frm.Show();
        }

        /// <summary>
        /// In tabe vazyat by gasht ke age betavan save kard ya na
        /// </summary>
        /// <returns></returns>
        private bool AllowSave()
        {
            // Checks run in the order good, count, price, supplier, and the first one that fails
            // shows its warning and stops; a count or price of zero is rejected.
            if (_selectedGood == null)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("لطفا کالا را انتخاب نمایید", "کالا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                return false;
            }
            else if (nebCount.Value == decimal.Zero)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("لطفا تعداد را مشخص نمایید", "کالا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                return false;
            }
            else if (nebPrice.Value == decimal.Zero)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("لطفا مبلغ را مشخص نمایید", "کالا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                return false;
            }
            else if (txtSupplier.SelectedID == Guid.Empty)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("لطفا طرف حساب را انتخاب نمایید", "طرف حساب", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// in method baraye refresh kardane grid estefade mishe
        /// </summary>
        private void RefreshGrid()
        {
            // SetGrid rebuilds the grid and may move the selection; events are off meanwhile so
            // that does not call DoEdit.
            _bRaiseEvents = false;
            ChattelsDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, null, true, false);
            _bRaiseEvents = true;
        }

        /// <summary>
        /// In method baraye vayerash kardane yek satr estefade mishud
        /// </summary>
        private void DoEdit(bool setMode)
        {
            try
            {
                // Because SelectedRowID keeps its last value, the warning below is reached only
                // while no record row has been read yet.
                if (SelectedRowID != Guid.Empty)
                {
                    _isEdit = true;
                    // The good is loaded again from its ID so the save handler has its group and
                    // name, not only what the grid shows.
                    Guid selectedGoodID = (Guid)extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.GoodID.ToString()].Value;
                    _selectedGood = Good.Load(selectedGoodID);
                    nebCount.Text = extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Count.ToString()].Value.ToString();
                    _docNumber = extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.DocNumber.ToString()].Value.ToString();

                    // A supplier is shown only when the cell holds a non-empty Guid; any other
                    // value clears both the ID and the text.
                    if (extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Supplier.ToString()].Value is Guid && ((Guid)extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Supplier.ToString()].Value) != Guid.Empty)
                    {
                        txtSupplier.SelectedID = (Guid)extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Supplier.ToString()].Value;
                        txtSupplier.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.AnotherSuppliers;
                        txtSupplier.Text = CSClass.GetCSName(txtSupplier.SelectedID).Trim();
                    }
                    else
                    {
                        txtSupplier.SelectedID = Guid.Empty;
                        txtSupplier.Text = string.Empty;
                    }
                    nebPrice.Text = extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Price.ToString()].Value.ToString();
                    cmbPerson.Text = extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Person.ToString()].Value.ToString();
                    cmbLocation.Text = extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Location.ToString()].Value.ToString();
                    txtDescription.Text = extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Description.ToString()].Value.ToString();
                    // The store combo is set only for a Guid cell; otherwise it keeps its previous
                    // selection.
                    if (extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Store.ToString()].Value != null)
                    {
                        if (extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Store.ToString()].Value is Guid)
                        {
                            cmbStore.SelectedValue = (Guid)extendedGridEXView1.CurrentRow.Cells[ChattelsDocClass.Fields.Store.ToString()].Value;
                        }
                    }

                    // Only the double-click and the Edit button pass true; selection changes fill
                    // the fields without enabling the panel.
                    if (setMode)
                    {
                        SetMode(ToolbarMode.Edit);
                    }
                }
                else
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("لطفا ابتدا سند مورد نظر را انتخاب نمایید", "سند نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the row, for example ToString on a null cell value, is
                // logged instead of thrown.
                LogExceptions.LogThis(this.Name, "DoEdit", ex, true);
            }
        }

        /// <summary>
        /// بسته به اینکه چه عملیاتی گرفته میشود، حالت مناسبی
        /// برای فرم مدیریت خرید اموال در نظر گرفته میشود
        /// </summary>
        /// <param name="toolbarMode"></param>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // Returns at once in design mode, so the designer can build the form without running
            // the focus or clearing logic.
            if (ValvoToUtilityClass.DesighnMode)
                return;

            toolbar1.Mode = toolbarMode;
            bool needClearTexts = false;

            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    needClearTexts = true;
                    goodTextBox.Focus();
                    pnlControl.Enabled = true;
                    break;

                // Edit keeps the values DoEdit loaded and only enables the panel.
                case ToolbarMode.Edit:
                    goodTextBox.Focus();
                    pnlControl.Enabled = true;
                    break;

                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                    needClearTexts = true;
                    goodTextBox.Focus();
                    pnlControl.Enabled = false;
                    break;

                // Saved also zeroes the supplier code and clears the supplier before the general
                // clearing below.
                case ToolbarMode.Saved:
                    needClearTexts = true;
                    goodTextBox.Focus();
                    nebSupplierCode.Value = decimal.Zero;
                    txtSupplier.SelectedID = Guid.Empty;
                    txtSupplier.Text = string.Empty;
                    pnlControl.Enabled = false;
                    break;
            }

            if (needClearTexts)
            {
                // Events are off during clearing so emptying the supplier box does not run
                // txtSupplier_ItemSelected.
                _bRaiseEvents = false;
                txtSupplier.Text = string.Empty;
                nebSupplierCode.Text = string.Empty;
                txtSupplier.SelectedID = Guid.Empty;
                goodTextBox.Text = string.Empty;

                // Only direct children of the panel are cleared: text and number boxes get empty
                // text, and combos lose both selection and text; _selectedGood is not reset here.
                foreach (Control control in pnlControl.Controls)
                {
                    if (control is UserControls.Engin.MyTextBoxUserControl || control is UserControls.Engin.MyNumberEditBoxUserControl)
                    {
                        control.Text = string.Empty;
                    }

                    if (control is UserControls.Engin.MyComboBoxUserControl)
                    {
                        (control as UserControls.Engin.MyComboBoxUserControl).SelectedIndex = -1;
                        (control as UserControls.Engin.MyComboBoxUserControl).Text = string.Empty;
                    }
                }
                _bRaiseEvents = true;
            }
        }


        #endregion

        #region StandardMethods

        protected override void OnClosed(EventArgs e)
        {
            // Disposes the shared instance and clears the static field so the next Constructor
            // call builds a new form.
            if (_buyChattelFormInstance != null)
            {
                _buyChattelFormInstance.Dispose(true);
            }
            _buyChattelFormInstance = null;
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
