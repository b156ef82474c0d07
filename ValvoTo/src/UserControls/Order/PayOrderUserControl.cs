/*
 * Manages pay-order documents that pay money out of a bank branch account to a CS, courier or
 * personnel counterparty: a grid lists the documents, a panel shows and edits one, and the toolbar
 * drives refresh, new, edit, save, delete, print and search. Selecting a grid row copies it into
 * the fields through DoEdit, which also records the row's original amount and source branch so
 * that Save and delete can correct branch balances afterwards. SetMode switches between browsing
 * (grid enabled, panel disabled, fields cleared) and editing (panel enabled, grid disabled). The
 * flags _bRaiseEvents and _showSelectOrderDocMessage are set false around grid reloads and row
 * clicks, so that selection events do not reload the fields and the "select a document" warning
 * does not pop up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ValvoTo.Classes;
using ValvoTo.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.SMS;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Forms.Help;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.UserControls.Order
{
    /// <summary>
    /// کنترلی برای تغییر در اسناد حواله
    /// </summary>
    public partial class PayOrderUserControl : ForInheritUserControl
    {
        /// <summary>
        /// ID of the document whose values are loaded into the fields; Guid.Empty means no row is
        /// selected.
        /// </summary>
        private Guid _selectedRowID = Guid.Empty;

        private Guid SelectedRowID
        {
            // Reading is not side-effect free: every read of an empty ID shows the "select a
            // document first" warning unless _showSelectOrderDocMessage is false. This is how the
            // delete, print and edit paths warn the user without an explicit check.
            get
            {
                if (_selectedRowID == Guid.Empty && _showSelectOrderDocMessage)
                    MyMessageBox.Show("لطفا ابتدا سند مورد نظر را انتخاب نمایید", "سند نامشخص است", MyMessageBoxIcon.Warning);

                return _selectedRowID;
            }
            set { _selectedRowID = value; }
        }

        /// <summary>
        /// Amount and source branch of the row as it was loaded by DoEdit. On an edit, Save
        /// compares the new values against these to decide how much to take from or give back to
        /// each branch balance.
        /// </summary>
        private long _oldAmount = 0;
        private Guid _oldBranchID = Guid.Empty;

        /// <summary>
        /// Set false while the grid is being reloaded, so that SelectionChanged does not call
        /// DoEdit and AfterSelectTarafHesab does not query balances for rows that are only passing
        /// through.
        /// </summary>
        private bool _bRaiseEvents = true;
        /// <summary>
        /// Makes the Load handler refresh only the first time it runs.
        /// </summary>
        private bool _bRaiseLoad = true;
        /// <summary>
        /// When false, reading SelectedRowID with an empty ID stays silent; passive row clicks use
        /// this so they never show the warning.
        /// </summary>
        private bool _showSelectOrderDocMessage = true;

        /// <summary>
        /// Set by DoEdit when the row's CSID is one of the BaseObjects placeholder IDs. Save then
        /// uses _unknownCS as the counterparty instead of the selector's value, and edit mode locks
        /// the selector.
        /// </summary>
        private bool _isUnknownCS = false;
        private Guid _unknownCS = Guid.Empty;

        #region Constructor
        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public PayOrderUserControl()
        {
            InitializeComponent();

            // این رویدادها استفاده شد زیرا هنگام کلیک توسط نماوس خود به خود 
            //گریدی که این کنترل در داخل آن وجود دارد چندین بار کلیک میگردد
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.SelectionChanged += new EventHandler(extendedGridEXView1_SelectionChanged);
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.MouseClick += new MouseEventHandler(extendedGridEXView1_MouseClick);
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(extendedGridEXView1_RowDoubleClick);
        }
        #endregion

        #region Form Functions
        private void PayOrderUserControl_Load(object sender, EventArgs e)
        {
            // Only the first Load does anything; after it, _bRaiseLoad stays false.
            if (!_bRaiseLoad)
                return;

            toolbar1.RaiseRefreshEvent();

            _bRaiseLoad = false;
        }
        #endregion

        #region Toolbar Functions
        /// <summary>
        /// The bank list is reloaded before the grid so the bank and account combos can show a
        /// row's branch once rows are selected again.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            RefreshBanks();

            // Selection changes raised while the grid is rebuilt must not call DoEdit, so event
            // handling is paused for the reload and restored immediately after.
            _bRaiseEvents = false;
            exgrxWithNavigationUserControl1.RefreshGrid(ClassesNameEnum.PayOrder, null, false);
            _bRaiseEvents = true;

            // Returns to browsing mode, which clears every field and disables the panel.
            SetMode(ToolbarMode.None);
        }

        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        /// <summary>
        /// Loads the current row into the fields and switches to edit mode. With no row selected,
        /// the SelectedRowID read inside DoEdit shows the warning.
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// Deletes the current document and then credits its amount back to the source branch
        /// balance.
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            Guid sourceBranchID = Guid.Empty;
            long amount = 0;

            // Only proceeds when the grid has a current row and its table has a PayOrderID column.
            // Otherwise the ID is cleared, and the check below then shows the selection warning.
            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null
                && exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[PayOrderClass.Fields.PayOrderID.ToString()] != null)
            {
                SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayOrderClass.Fields.PayOrderID.ToString()].Value.ToString());
                sourceBranchID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayOrderClass.Fields.SourceBranch.ToString()].Value.ToString());

                // If the amount cell does not parse, amount stays 0, so nothing is credited back
                // to the branch.
                long.TryParse(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayOrderClass.Fields.Amount.ToString()].Value.ToString(), out amount);
            }
            else
                SelectedRowID = Guid.Empty;

            // Three conditions must all hold before anything is deleted: a selected document, a
            // known source branch, and a Yes answer. The confirmation defaults to its second
            // button.
            if (SelectedRowID != Guid.Empty)
                if (sourceBranchID != Guid.Empty)
                    if (MyMessageBox.Show("آیا از حذف این حواله اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        MethodReturn methodReturn = PayOrderClass.Delete(SelectedRowID, true);

                        if (methodReturn.WorkProperly)
                        {
                            // The balance is restored here only after PayOrderClass.Delete reports
                            // success, so a failed delete leaves the branch untouched.
                            BranchClass.IncreaseAmount(amount, sourceBranchID);

                            // SetMode clears the fields before the refresh reloads the grid.
                            SetMode(ToolbarMode.Delete);
                            toolbar1.RaiseRefreshEvent();
                        }
                        else
                            if (!string.IsNullOrEmpty(methodReturn.Message))
                                MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                            else
                                MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            Save(false);
        }

        private void toolbar1_SaveAndPrintButtonClick(object obj, EventArgs e)
        {
            Save(true);
        }

        /// <summary>
        /// Prints a receipt for the selected row. The row is loaded into the fields first, because
        /// the receipt text reads the amount and description from them.
        /// </summary>
        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null)
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[PayOrderClass.Fields.PayOrderID.ToString()] != null)
                    SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayOrderClass.Fields.PayOrderID.ToString()].Value.ToString());
                else
                    SelectedRowID = Guid.Empty;
            else
                SelectedRowID = Guid.Empty;

            if (SelectedRowID != Guid.Empty)
            {
                Guid csID = Guid.Empty;
                // Each counterparty ID is taken only if its cell actually holds a Guid; any other
                // value, such as an empty database value, leaves it as Guid.Empty.
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.CSID.ToString()].Value is Guid)
                    csID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.CSID.ToString()].Value;

                Guid personnelID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.PersonnelID.ToString()].Value is Guid)
                    personnelID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.PersonnelID.ToString()].Value;

                Guid courierID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.CourierID.ToString()].Value is Guid)
                    courierID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.CourierID.ToString()].Value;

                // The date is taken from the cell's display text. Anything past 10 characters (a
                // time part, for example) is cut off first.
                string date = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.Date.ToString()].Text;
                
                if (date.Length > 10)
                    date = date.Substring(0, 10);

                // A three-part date is reversed with day and month zero-padded. For example
                // "1391/9/5" splits into ["1391","9","5"] and becomes "05/09/1391". Text that does
                // not split into exactly three parts is printed unchanged.
                string[] parts = date.Split('/');
                if (parts.Length == 3)
                    date = parts[2].PadLeft(2, '0') + "/" + parts[1].PadLeft(2, '0') + "/" + parts[0];
                
                // Loads the row into the fields without entering edit mode and without the
                // warning, so nebAmount and txtDescription hold this row's values.
                _showSelectOrderDocMessage = false;
                DoEdit(false);
                _showSelectOrderDocMessage = true;
                // RealText is used for the amount. If prices are set to Toman, the currency word
                // is swapped after the sentence is built.
                string desc = "مبلغ (" + nebAmount.RealText + ") ریال حواله در تاریخ (" + date + ") پرداخت گردید.";

                if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                    desc = desc.Replace("ریال", "تومان");

                ValvoToUtilityClass.GetPayPrint("پرداخت حواله",
                    exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.OrderNumber.ToString()].Text, DateTime.Now, csID, personnelID, courierID, desc, txtDescription.Text);
            }

            // The mode is set directly rather than through SetMode, so the fields loaded for the
            // receipt stay filled and the panel's enabled state is not changed.
            toolbar1.Mode = ToolbarMode.None;
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // The help form is shown modeless, so the user can keep working in this control.
            PayOrderHelpForm hf = new PayOrderHelpForm();
            hf.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // The control may not be hosted in a form; in that case Exit does nothing.
            Form findForm = this.FindForm();

            if (findForm != null)
                findForm.Close();
        }
        #endregion

        #region ExtendedGridEXFunctions
        /// <summary>
        /// A plain click shows the row's values in the fields without changing mode and without the
        /// selection warning, even when no row is under the click.
        /// </summary>
        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            _showSelectOrderDocMessage = false;

            DoEdit(false);

            _showSelectOrderDocMessage = true;
        }

        private void extendedGridEXView1_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped while Refresh is rebuilding the grid.
            if (!_bRaiseEvents)
                return;

            _showSelectOrderDocMessage = false;

            DoEdit(false);

            _showSelectOrderDocMessage = true;
        }

        /// <summary>
        /// Double-clicking a row loads it and enters edit mode, the same as the Edit button.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            DoEdit(true);
        }
        #endregion

        #region Combobox Functions
        /// <summary>
        /// Changing the bank rebinds the account list to that bank's branches. DoEdit relies on
        /// this when it sets the bank before the account.
        /// </summary>
        private void cmbBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshAccountNumber();
        }

        private void cmbAccountNumbers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the chosen branch's current balance. The type check skips the cases where no
            // account is selected or the combo's value is not yet a Guid.
            if (cmbAccountNumbers.SelectedValue != null && cmbAccountNumbers.SelectedValue is Guid)
                nebAccount.Value = BranchClass.GetBranchAmount((Guid)cmbAccountNumbers.SelectedValue);
        }
        #endregion

        #region SelectTarafHesabUserControl
        /// <summary>
        /// Raised by the counterparty selector; refreshes the balance boxes for the newly chosen
        /// counterparty.
        /// </summary>
        private void selectTarafHesabUserControl1_SelectedIndexChange()
        {
            AfterSelectTarafHesab();
        }
        #endregion

        #region Panel2 Size Change
        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            // When wide enough, the edit panel fills panel2. Otherwise it keeps its designed size,
            // pinned to the top-right, and panel2's AutoScroll supplies scrollbars.
            if (panel2.Size.Width > 896)
                pnlControl.Dock = DockStyle.Fill;
            else
            {
                pnlControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                pnlControl.Dock = DockStyle.None;
            }
        }
        #endregion

        private void toolbar1_SearchButtonClick(object obj, EventArgs e)
        {
            // If the search dialog returns OK, the grid is refilled with its result. On Cancel the
            // grid is left as it was.
            SearchDocForm sf = new SearchDocForm(SearchDocForm.DocType.PayOrder, null);
            if (sf.ShowDialog() == DialogResult.OK)
                PayOrderClass.SetGrid(exgrxWithNavigationUserControl1.ExtendedGridEXView, lblNotPermissionForUsers, 0, 0, false, false, true, sf.Result);

            // Disposed explicitly, because a form shown with ShowDialog is not disposed when it
            // closes.
            sf.Dispose();
        }
        #region Methods
        /// <summary>
        /// ذخیره تغییرات حواله
        /// </summary>
        /// <param name="print">چک میکند که باید حواله پس از ثبت چاپ گردد یا خیر</param>
        private void Save(bool print)
        {
            // AllowSave shows its own message for the first rule that fails, so a false result
            // just ends the save.
            if (AllowSave())
            {
                MethodReturn methodReturn = new MethodReturn();
                string orderNumber = string.Empty;

                Guid csID = Guid.Empty;
                Guid courierID = Guid.Empty;
                Guid personnelID = Guid.Empty;

                // The selector's ItemType decides which of the three IDs is filled; at most one of
                // them is non-empty. In unknown-CS mode the selector is ignored and the stored
                // placeholder ID is used instead.
                if (!_isUnknownCS)
                {
                    switch (selectTarafHesabUserControl1.ItemType)
                    {
                        case SelectTarafHesabUserControl.ItemTypeEnum.CS:
                            csID = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                        case SelectTarafHesabUserControl.ItemTypeEnum.Personnel:
                            personnelID = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                        case SelectTarafHesabUserControl.ItemTypeEnum.Courier:
                            courierID = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                    }
                }

                if (_isUnknownCS)
                    csID = _unknownCS;

                // Guards against a counterparty type that none of the switch cases matched.
                if (csID == Guid.Empty && personnelID == Guid.Empty && courierID == Guid.Empty)
                {
                    MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مقصد نامشخص", MyMessageBoxIcon.Error);
                    return;
                }

                // A new document gets its order number back through the ref parameter, for use on
                // the receipt.
                if (toolbar1.Mode == ToolbarMode.New)
                    methodReturn = PayOrderClass.Insert(csID, courierID, personnelID, (long)nebAmount.Value, (Guid)cmbAccountNumbers.SelectedValue, pccDate.CurrentDate, txtDescription.Text, true, 0, false, ref orderNumber);

                if (toolbar1.Mode == ToolbarMode.Edit && SelectedRowID != Guid.Empty)
                {
                    bool sourceChange = false;
                    // The source counts as changed when the chosen account's branch differs from
                    // the one the row was loaded with.
                    if ((Guid)cmbAccountNumbers.SelectedValue != _oldBranchID)
                        sourceChange = true;

                    // The second-to-last argument is the change in amount relative to the loaded
                    // row. For example, editing 1000 to 1500 passes 500.
                    methodReturn = PayOrderClass.Update(SelectedRowID, csID, courierID, personnelID, (long)nebAmount.Value,
                                                        (Guid)cmbAccountNumbers.SelectedValue, pccDate.CurrentDate, txtDescription.Text, (long)nebAmount.Value - _oldAmount, sourceChange);

                    // For an edit, the receipt number comes from the grid row, which is still
                    // current at this point.
                    orderNumber = exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayOrderClass.Fields.OrderNumber.ToString()].Text;

                    if (methodReturn.WorkProperly)
                    {
                        // If the source branch changed, the old branch gets its full old amount
                        // back and the new branch is debited the full new amount. Otherwise only
                        // the difference is debited from the same branch. For example, 1000
                        // changed to 800 calls DecreaseAmount with -200.
                        if (sourceChange)
                        {
                            BranchClass.IncreaseAmount(_oldAmount, _oldBranchID);
                            BranchClass.DecreaseAmount((long)nebAmount.Value, (Guid)cmbAccountNumbers.SelectedValue);
                        }
                        else
                            if(methodReturn.WorkProperly && _oldBranchID != Guid.Empty)
                                BranchClass.DecreaseAmount((long)nebAmount.Value - _oldAmount, _oldBranchID);
                    }
                }

                // The receipt is printed before the refresh, because the refresh runs
                // SetMode(None), which clears the amount, date and description fields the receipt
                // reads.
                if (methodReturn.WorkProperly)
                {
                    if (print)
                    {
                        // The date is shortened and reordered the same way as in
                        // toolbar1_PrintButtonClick.
                        string date = pccDate.Text;

                        if (date.Length > 10)
                            date = date.Substring(0, 10);

                        string[] parts = date.Split('/');
                        if (parts.Length == 3)
                            date = parts[2].PadLeft(2, '0') + "/" + parts[1].PadLeft(2, '0') + "/" + parts[0];

                        string desc = "مبلغ (" + nebAmount.RealText + ") ریال حواله در تاریخ (" + date + ") پرداخت گردید.";

                        if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                            desc = desc.Replace("ریال", "تومان");

                        ValvoToUtilityClass.GetPayPrint("پرداخت حواله",
                            orderNumber, DateTime.Now, csID, personnelID, courierID, desc, txtDescription.Text);
                    }

                    toolbar1.RaiseRefreshEvent();

                    try
                    {
                        // After the reload, the grid moves to the row whose ID matches
                        // methodReturn.InsertedRowID. The empty catch means any failure during
                        // this search, such as a cell that does not cast to Guid, just leaves the
                        // selection where it is.
                        for (int i = 0; i < exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowCount; i++)
                            if ((Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.GetRow(i).Cells[PayOrderClass.Fields.PayOrderID.ToString()].Value == methodReturn.InsertedRowID)
                            {
                                exgrxWithNavigationUserControl1.ExtendedGridEXView.MoveTo(i);
                                break;
                            }
                    }
                    catch { }

                    // The balance SMS is offered only for a CS counterparty, and only when an SMS
                    // user name is configured.
                    if (csID != Guid.Empty && !string.IsNullOrEmpty(SMSSettingsClass.UserName))
                        if (MyMessageBox.Show("آیا مایل به ارسال پیامک مانده حساب میباشید؟", "ارسال پیام", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            long reminderAccount = 0;
                            string reminderState = string.Empty;

                            // Reads the counterparty's balance from the ledger into the two ref
                            // variables, then sends it.
                            MoeinClass.GetReminderAccount(DBTables.CS, csID, ref reminderAccount, ref reminderState, true);
                            MoeinClass.SendReminderAccount(csID, reminderAccount, reminderState);
                        }

                    // Returns to browsing mode and clears the fields once the save has fully
                    // succeeded.
                    SetMode(ToolbarMode.Saved);
                }
                else
                    if (!string.IsNullOrEmpty(methodReturn.Message))
                        MyMessageBox.Show(methodReturn.Message,"خطا",MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ویرایش حواله
        /// </summary>
        /// <param name="setMode">تنظیم نوع عملیات</param>
        private void DoEdit(bool setMode)
        {
            // The unknown-CS state is reset on every call, so a stale placeholder from a
            // previously loaded row never carries over.
            _isUnknownCS = false;
            _unknownCS = Guid.Empty;

            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null
                && exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[PayOrderClass.Fields.PayOrderID.ToString()] != null)
                SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayOrderClass.Fields.PayOrderID.ToString()].Value.ToString());
            else
                SelectedRowID = Guid.Empty;

            // With no valid row selected the fields are left as they were. The SelectedRowID read
            // above has already warned the user, unless the warning was silenced.
            if (SelectedRowID != Guid.Empty)
            {
                Guid csID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.CSID.ToString()].Value is Guid)
                    csID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.CSID.ToString()].Value;

                // These three placeholder IDs switch the control into unknown-CS mode, in which
                // Save keeps this ID as the counterparty.
                if (csID == BaseObjects.UnKnownSupplierID || csID == BaseObjects.RegularCustomerID || csID == BaseObjects.KioskCustomerID)
                {
                    _isUnknownCS = true;
                    _unknownCS = csID;
                }

                Guid personnelID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.PersonnelID.ToString()].Value is Guid)
                    personnelID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.PersonnelID.ToString()].Value;

                Guid courierID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.CourierID.ToString()].Value is Guid)
                    courierID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.CourierID.ToString()].Value;

                // Each non-empty ID is loaded into the selector in turn. If more than one is set,
                // the last one loaded (courier, then personnel, then CS) is what the selector ends
                // up showing.
                if (csID != Guid.Empty)
                    selectTarafHesabUserControl1.LoadItem(csID,SelectTarafHesabUserControl.ItemTypeEnum.CS);

                if (personnelID != Guid.Empty)
                    selectTarafHesabUserControl1.LoadItem(personnelID, SelectTarafHesabUserControl.ItemTypeEnum.Personnel);

                if (courierID != Guid.Empty)
                    selectTarafHesabUserControl1.LoadItem(courierID, SelectTarafHesabUserControl.ItemTypeEnum.Courier);

                // Fills the balance boxes for whichever counterparty the selector now holds.
                AfterSelectTarafHesab();

                // Kept as _oldBranchID, so that a later Save can tell whether the source branch
                // changed.
                _oldBranchID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.SourceBranch.ToString()].Value;
                // The bank is set before the account because changing the bank rebinds the account
                // list through RefreshAccountNumber. Setting the account first would be lost in
                // that rebind.
                cmbBanks.SelectedValue = BranchClass.GetBank(_oldBranchID);
                cmbAccountNumbers.SelectedValue = _oldBranchID;

                // The amount is written as text, and the parsed Value is read back as the original
                // amount, for example "1500" gives _oldAmount 1500.
                nebAmount.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.Amount.ToString()].Value.ToString();
                _oldAmount = (long)nebAmount.Value;

                string tarikh = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.Date.ToString()].Value.ToString();
                
                // newCurrentDate starts as DateTime.Now and is passed by ref so the converter can
                // fill it from the stored Persian date string.
                DateTime newCurrentDate = DateTime.Now;
                ConvertDate.ConvertPersianDateToDominiDate(tarikh, ref newCurrentDate);
                pccDate.CurrentDate = newCurrentDate;

                txtDescription.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayOrderClass.Fields.Description.ToString()].Value.ToString();

                // Passive row clicks pass false, so the fields are refreshed without leaving
                // browsing mode.
                if (setMode)
                    SetMode(ToolbarMode.Edit);
            }
        }

        /// <summary>
        /// مبلغ مانده حساب محاسبه میگردد
        /// </summary>
        private void AfterSelectTarafHesab()
        {
            // Skipped while the grid is being refreshed, so no balance queries run for rows that
            // are only passing through.
            if (!_bRaiseEvents)
                return;

            if (selectTarafHesabUserControl1.SelectedItemID != Guid.Empty)
            {
                long remiderAccount = 0;
                string remiderState = string.Empty;

                // The ledger table follows the selector's item type, with CS as the default.
                DBTables table = DBTables.CS;
                switch (selectTarafHesabUserControl1.ItemType)
                {
                    case SelectTarafHesabUserControl.ItemTypeEnum.CS:
                        table = DBTables.CS;
                        break;
                    case SelectTarafHesabUserControl.ItemTypeEnum.Courier:
                        table = DBTables.Courier;
                        break;
                    case SelectTarafHesabUserControl.ItemTypeEnum.Personnel:
                        table = DBTables.Personnel;
                        break;
                }

                MoeinClass.GetReminderAccount(table, selectTarafHesabUserControl1.SelectedItemID, ref remiderAccount, ref remiderState, false);

                // The box shows the absolute value; the direction is shown by the state text in
                // lblReminderState.
                nebReminderAccount.Text = Math.Abs(remiderAccount).ToString();
                lblReminderState.Text = remiderState;

                // The cheque total is fetched for the selected ID whatever its item type.
                long chequeAmount = CSClass.Get_GetChequeAmount(selectTarafHesabUserControl1.SelectedItemID);
                // A negative balance is treated as 0 before cheques are added. For example, a
                // balance of -500 plus 300 in cheques gives 300, not -200.
                if (remiderAccount < 0) {
                    remiderAccount = 0;
                }

                long remiderAccountWithCheque = remiderAccount + chequeAmount;
                nebReminderAccountWithCheque.Text = Math.Abs(remiderAccountWithCheque).ToString();
                // The sign of the combined total picks the label: below zero Creditor, zero
                // Settle, above zero Debtor.
                if (remiderAccountWithCheque < 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Creditor;
                if (remiderAccountWithCheque == 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Settle;
                if (remiderAccountWithCheque > 0)
                    lblReminderStateWithCheque.Text = MyStrings.Default.Debtor;
            }
            else
            {
                // With no counterparty selected, both balance boxes are set to 0 and both state
                // labels to "---".
                nebReminderAccount.Value = nebReminderAccountWithCheque.Value = 0;
                lblReminderState.Text = lblReminderStateWithCheque.Text = "---";
            }
        }

        /// <summary>
        /// لیست بانکهای موجود در سیستم بازیابی و در کامبوباکس بانکها نمایش داده میشوند
        /// </summary>
        private void RefreshBanks()
        {
            // DataSource is bound before ValueMember. While binding, SelectedValue may not yet be
            // a Guid, and RefreshAccountNumber handles that by emptying the account list.
            cmbBanks.DataSource = BankClass.GetAllBanks();
            cmbBanks.ValueMember = BankClass.Fields.BankID.ToString();
            cmbBanks.DisplayMember = BankClass.Fields.BankName.ToString();
        }

        /// <summary>
        /// همچنین لیست شماره حسابهای موجود نیز از بانک انتخاب شده در کامبوباکس شماره حسابها نمایش داده میشود
        /// </summary>
        private void RefreshAccountNumber()
        {
            // Without a bank whose value is a Guid, the account list is unbound, so no stale
            // accounts remain.
            if (cmbBanks.SelectedValue != null && cmbBanks.SelectedValue is Guid)
            {
                cmbAccountNumbers.DataSource = BankClass.GetBranchs((Guid)cmbBanks.SelectedValue, false);
                cmbAccountNumbers.ValueMember = BranchClass.Fields.BranchID.ToString();
                cmbAccountNumbers.DisplayMember = BranchClass.Fields.AccountNumber.ToString();
            }
            else
                cmbAccountNumbers.DataSource = null;
        }

        /// <summary>
        /// چک میکند که ایا اجازه ثبت تغییراتی که پدید آورده است را دارد یا خیر
        /// </summary>
        /// <returns>چک میکند که ایا اجازه ثبت دارد یا خیر</returns>
        private bool AllowSave()
        {
            // Checks run in order and stop at the first failure, each showing its own message. No
            // saving is allowed in an inactive financial year.
            if (!AccountYearClass.Active)
            {
                MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxIcon.Error);
                return false;
            }

            // A source account must be chosen; Save casts its value to Guid without checking it
            // again.
            if (cmbAccountNumbers.SelectedValue == null || !(cmbAccountNumbers.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا مبدا را مشخص کنید", "مبدا نامشخص", MyMessageBoxIcon.Error);
                return false;
            }

            // In normal mode the selector must hold a counterparty. In unknown-CS mode the stored
            // placeholder must be set instead.
            if (!_isUnknownCS && selectTarafHesabUserControl1.SelectedItemID == Guid.Empty)
            {
                MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مبدا نامشخص", MyMessageBoxIcon.Error);
                return false;
            }

            if (_isUnknownCS && _unknownCS == Guid.Empty)
            {
                MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مقصد نامشخص", MyMessageBoxIcon.Error);
                return false;
            }

            // A zero amount is refused.
            if (nebAmount.Value == 0)
            {
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// نوع عملیاتی که در حال انجام هست را تنظیم میکند
        /// </summary>
        /// <param name="toolbarMode">عملیات جدید</param>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // The toolbar mode is set first, because Save reads toolbar1.Mode to decide between
            // Insert and Update.
            toolbar1.Mode = toolbarMode;

            bool clear = false;

            switch (toolbarMode)
            {
                // New clears the fields and disables the grid, so selection events cannot
                // overwrite the form while a document is being entered.
                case ToolbarMode.New:
                    clear = true;

                    pnlControl.Enabled = true;
                    selectTarafHesabUserControl1.Focus();

                    toolbar1.EditButtonEnabled = false;
                    exgrxWithNavigationUserControl1.Enabled = false;
                    selectTarafHesabUserControl1.Enabled = true;
                    break;
                case ToolbarMode.Edit:
                    pnlControl.Enabled = true;
                    selectTarafHesabUserControl1.Focus();

                    toolbar1.NewButtonEnabled = false;
                    exgrxWithNavigationUserControl1.Enabled = false;

                    // In unknown-CS mode the selector is locked, because Save ignores it and keeps
                    // the placeholder ID.
                    if (_isUnknownCS)
                        selectTarafHesabUserControl1.Enabled = false;
                    else
                        selectTarafHesabUserControl1.Enabled = true;
                    break;
                // All four browsing modes clear the fields, disable the panel and re-enable the
                // grid and the Edit button.
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    clear = true;

                    pnlControl.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    exgrxWithNavigationUserControl1.Enabled = true;
                    break;
            }

            if (clear == true)
            {
                _isUnknownCS = false;
                selectTarafHesabUserControl1.Clear();

                // Controls lists only direct children. The text and number boxes inside the two
                // group boxes are therefore cleared by the separate loops below.
                foreach (Control ctl in pnlControl.Controls)
                {
                    if (ctl is MyTextBoxUserControl || ctl is MyNumberEditBoxUserControl)
                        ctl.Text = string.Empty;

                    if (ctl is MyComboBoxUserControl)
                        (ctl as MyComboBoxUserControl).SelectedIndex = -1;
                }

                foreach (Control ctl in grpSource.Controls)
                {
                    if (ctl is MyTextBoxUserControl || ctl is MyNumberEditBoxUserControl)
                        ctl.Text = string.Empty;

                    if (ctl is MyComboBoxUserControl)
                        (ctl as MyComboBoxUserControl).SelectedIndex = -1;
                }

                foreach (Control ctl in grpDestination.Controls)
                {
                    if (ctl is MyTextBoxUserControl || ctl is MyNumberEditBoxUserControl)
                        ctl.Text = string.Empty;

                    if (ctl is MyComboBoxUserControl)
                        (ctl as MyComboBoxUserControl).SelectedIndex = -1;
                }

                // The date is reset to today rather than left blank.
                pccDate.CurrentDate = DateTime.Now;
            }
        }
        #endregion 
    }
}
