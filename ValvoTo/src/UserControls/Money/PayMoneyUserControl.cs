/*
 * Records cash payments out of a register to a single counterparty, with an entry panel above a
 * grid of existing payment documents. Toolbar buttons move the screen between modes through
 * SetMode. Grid clicks and selection changes call DoEdit, which copies the current row into the
 * entry fields. Save checks the input through AllowSave, then calls PayMoneyClass.Insert or Update
 * and keeps the CashDocClass running balance in step. DoEdit and the delete handler fill the
 * shared fields _selectedRowID, _cashDocID, _oldAmount and the placeholder-counterparty pair, and
 * Save reads them. The _bRaiseEvents and _showSelectMoneyDocMessage flags keep grid reloads and
 * passive row loads from changing the form or showing prompts.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Money;
using ValvoTo.Properties;
using MyMessageBoxNamespace;
using DialogResult = System.Windows.Forms.DialogResult;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.SMS;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.CS;
using System.Drawing;

namespace ValvoTo.UserControls.Money
{
    /// <summary>
    /// This is the cash payment screen. Each document pays money from a register to one
    /// counterparty, and the register's running balance is kept in step on insert, edit and delete.
    /// </summary>
    public class PayMoneyUserControl : Global.ForInheritUserControl
    {
        private System.ComponentModel.IContainer components;
        private Global.ToolbarUserControl toolbar1;
        private Label lblNotPermissionForUsers;
        private Panel panel1;
        private Label label1;
        private Janus.Windows.EditControls.UIGroupBox grpSource;
        private Janus.Windows.EditControls.UIGroupBox grpDestination;
        private Label label15;
        private Engin.PersianCalenderCombo.PersianCalendarCombo pccDate;
        private Engin.MyTextBoxUserControl txtDescription;
        private Engin.MyNumberEditBoxUserControl nebAmount;
        private Label label11;
        private Panel pnlControl;
        private Label label2;
        private Engin.MyNumberEditBoxUserControl nebReminderCSAccount;
        private Label lblReminderState;
        private Label label18;
        private Engin.MyNumberEditBoxUserControl nebAccount;
        private Label label3;
        private Engin.MyNumberEditBoxUserControl nebReminderCSAccountWithCheque;
        private Label lblReminderStateWithCheque;
        private Label label4;
        private Panel panel2;
        public Splitter splitter;
        protected Label lblWall;
        private Global.SelectTarafHesabUserControl selectTarafHesabUserControl1;
        private Label lblDate;
        private Label label5;
        private Global.EXGRXWithNavigationUserControl exgrxWithNavigationUserControl1;
        /// <summary>
        /// Id of the payment document last read from the grid. Guid.Empty means no document is
        /// selected, and the SelectedRowID getter reacts to that value.
        /// </summary>
        private Guid _selectedRowID = Guid.Empty;
        /// <summary>
        /// Cash doc id of the row last read by DoEdit or the delete handler. Both reset it to empty
        /// before reading. Save's edit branch and the delete handler compare it with
        /// CashDocClass.CurrentCashDocID to decide whether the running balance may change.
        /// </summary>
        private Guid _cashDocID;
        /// <summary>
        /// Amount of the row as DoEdit loaded it. Save's edit branch uses only the difference
        /// between the new amount and this value, both for the balance check and for the register
        /// adjustment.
        /// </summary>
        private long _oldAmount;
        private Engin.MyComboBoxUserControl cmbCashs;
        /// <summary>
        /// Set by DoEdit when the row's CSID is one of the BaseObjects placeholder ids. While it is
        /// set, Save ignores the selector and uses _unknownCS, and SetMode(Edit) keeps the selector
        /// disabled.
        /// </summary>
        private bool _isUnknownCS;
        /// <summary>
        /// The placeholder counterparty id that goes with _isUnknownCS. It is meaningful only while
        /// that flag is true.
        /// </summary>
        private Guid _unknownCS;

        /// <summary>
        /// The setter stores the value without side effects. Only a read can show the "select a
        /// document" prompt, so callers that may read it while it is empty need to consider
        /// _showSelectMoneyDocMessage.
        /// </summary>
        private Guid SelectedRowID
        {
            get
            {
                // Every read while empty shows the prompt, so reads happen once per action.
                // Passive grid events clear _showSelectMoneyDocMessage around their DoEdit call to
                // stay silent.
                if (_selectedRowID == Guid.Empty && _showSelectMoneyDocMessage)
                {
                    MyMessageBox.Show("لطفا ابتدا سند مورد نظر را انتخاب نمایید", "سند نامشخص است", MyMessageBoxIcon.Information);
                }
                return _selectedRowID; 
            }
            set { _selectedRowID = value; }
        }
        /// <summary>
        /// Shared gate for event work. The SelectionChanged handler and AfterSelectTarafHesab both
        /// return early while it is false. The refresh handler and RefreshCashs turn it off around
        /// rebinding and back on afterwards.
        /// </summary>
        private bool _bRaiseEvents = true;
        /// <summary>
        /// True until the first Load finishes, then false for the life of the control.
        /// </summary>
        private bool _bRaiseLoad = true;
        /// <summary>
        /// Normally true. Handlers that call DoEdit(false) for passive row loads set it to false
        /// just around the call and then restore it.
        /// </summary>
        private bool _showSelectMoneyDocMessage = true;
        /// <summary>
        /// Starts at construction time. The first Load replaces it with the register's open date,
        /// and AllowSave compares new documents against it.
        /// </summary>
        private DateTime _openDate = DateTime.Now;

        /// <summary>
        /// InitializeComponent must run first, because the grid wrapper that the three handlers are
        /// attached to is created there.
        /// </summary>
        public PayMoneyUserControl()
        {
            InitializeComponent();

            // The grid events are wired here because the inner GridEX is reached through the
            // wrapper control.
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.SelectionChanged += extendedGridEXView1_SelectionChanged;
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.MouseClick += extendedGridEXView1_MouseClick;
            exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowDoubleClick += extendedGridEXView1_RowDoubleClick;
        }
        private void PayMoneyUserControl_Load(object sender, EventArgs e)
        {
            // The body runs only on the first Load. Later Load events are ignored so the grid is
            // not refreshed and the open date not re-read again.
            if (!_bRaiseLoad)
            {
                return;
            }
            // The refresh is requested before the open date is read and the flag is cleared. Any
            // refresh-driven reload therefore happens while _bRaiseLoad is still true.
            toolbar1.RaiseRefreshEvent();

            // The converter fills this through its ref parameter with the Persian form of
            // _openDate, and the result is shown in lblDate.
            string date = string.Empty;
            // AllowSave uses this date to reject new documents dated before the register was
            // opened.
            _openDate=CashDocClass.GetOpenDateOfOpenCash();
            ConvertDate.ConvertDominiDateToPersianDate(ref date, _openDate);
            lblDate.Text = date;

            _bRaiseLoad = false;
        }

        /// <summary>
        /// The order matters. The register combo and its balance are rebound first, then the grid
        /// is reloaded silently, and SetMode(None) last clears and locks the entry panel so no
        /// stale row values remain.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            RefreshCashs();

            // With events off, the SelectionChanged handler skips DoEdit while the grid reloads,
            // so rebinding does not fill the form or pop messages.
            _bRaiseEvents = false;
            exgrxWithNavigationUserControl1.RefreshGrid(ClassesNameEnum.PayMoney, null, false);
            _bRaiseEvents = true;
            SetMode(ToolbarMode.None);
        }

        /// <summary>
        /// New clears the entry fields, enables the panel and disables the grid. The form is filled
        /// by hand until Save or Cancel.
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        /// <summary>
        /// Passing true makes DoEdit enforce the register and open-cash-doc checks before the form
        /// switches to Edit.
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
        /// The current row's id, source register, cash doc and amount are read into locals and
        /// shared fields. The delete goes ahead only if the row belongs to the session register and
        /// the user confirms. The amount is put back into the running balance only when the row's
        /// cash doc is the open one.
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // These start empty so that a missing row or a grid without the id column falls into
            // the ownership refusal below.
            Guid csid = Guid.Empty;
            _cashDocID = Guid.Empty;
            long amount = 0;
            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null)
            {
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[PayMoneyClass.Fields.PayMoneyID.ToString()] != null)
                {
                    SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayMoneyClass.Fields.PayMoneyID.ToString()].Value.ToString());
                    csid = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayMoneyClass.Fields.SourceCash.ToString()].Value.ToString());
                    _cashDocID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayMoneyClass.Fields.CashDocID.ToString()].Value.ToString());
                    // If parsing fails, amount stays 0 and the delete restores nothing to the
                    // register.
                    Int64.TryParse(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayMoneyClass.Fields.Amount.ToString()].Value.ToString(), out amount);
                }
                else
                    SelectedRowID = Guid.Empty;
            }
            else
                SelectedRowID = Guid.Empty;

            //check
            if (csid == Guid.Empty || csid != CashClass.SelectedCash)
            {
                // This also fires when no row is selected, since csid then stays empty. Nothing
                // can be deleted without a row of the user's own register.
                MyMessageBox.Show("این سند مربوط به صندوق شما نمیباشد و شما مجاز به حذف آن نیستید", "هشدار", MyMessageBoxIcon.Information);
                return;
            }

            // This warning does not stop the delete. The user still gets the confirmation prompt,
            // and a confirmed delete goes ahead without touching the balance.
            if (_cashDocID != CashDocClass.CurrentCashDocID)
            {
                MyMessageBox.Show("صندوق مربوط به این سند بسته شده و در صورت حذف، موجودی صندوق تغییر نخواهد کرد", "هشدار", MyMessageBoxIcon.Information);
            }


            // By this point the ownership check has passed, so SelectedRowID was set from the same
            // row. The empty test is a second guard before the confirmation.
            if (SelectedRowID != Guid.Empty && MyMessageBox.Show("آیا از حذف این سند نقدی اطمینان دارید؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                MethodReturn methodReturn = PayMoneyClass.Delete(SelectedRowID, true);
                if (methodReturn.WorkProperly)
                {
                    // Money goes back into the register only if the document belongs to the
                    // currently open cash doc. For a closed one the record is removed and the
                    // balance is left alone, as the warning above says.
                    if (_cashDocID == CashDocClass.CurrentCashDocID)
                    {
                        // IncreaseAmount gets the amount parsed from the deleted row. For example,
                        // deleting a 500 payment from the open cash doc adds 500 back to the
                        // register.
                        CashDocClass.IncreaseAmount(amount);
                    }

                    // SetMode(Delete) clears and locks the form first, and the refresh then
                    // reloads the grid without the deleted row.
                    SetMode(ToolbarMode.Delete);
                    toolbar1.RaiseRefreshEvent();
                }
                else
                {
                    // A message returned by the data layer takes priority. The generic text is
                    // shown only when the failure comes with no message.
                    if (!string.IsNullOrEmpty(methodReturn.Message))
                    {
                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                        return;
                    }

                    MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Save with print false writes the document and stops, with no receipt.
        /// </summary>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            Save(false);
        }

        /// <summary>
        /// The same save path, but a receipt is printed after a successful insert or update.
        /// </summary>
        private void toolbar1_SaveAndPrintButtonClick(object obj, EventArgs e)
        {
            Save(true);
        }

        /// <summary>
        /// The selected row's values are printed as a receipt. The prompt flag is still true at the
        /// id check, so a missing row shows the "select a document" message and prints nothing.
        /// </summary>
        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
            //get selected row
            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null)
            {
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[PayMoneyClass.Fields.PayMoneyID.ToString()] != null)
                {
                    SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayMoneyClass.Fields.PayMoneyID.ToString()].Value.ToString());
                }
                else
                    SelectedRowID = Guid.Empty;
            }
            else
                SelectedRowID = Guid.Empty;

            //get information to print
            if (SelectedRowID != Guid.Empty)
            {
                // cs id
                Guid csID = Guid.Empty;
                // A cell that does not hold a Guid leaves that id empty. The receipt then names
                // only the counterparty types actually present on the row.
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.CSID.ToString()].Value is Guid)
                    csID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.CSID.ToString()].Value;

                // personnel id
                Guid personnelID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.PersonnelID.ToString()].Value is Guid)
                    personnelID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.PersonnelID.ToString()].Value;

                // courier id
                Guid courierID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.CourierID.ToString()].Value is Guid)
                    courierID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.CourierID.ToString()].Value;

                string date = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.Date.ToString()].Text;
                // The time part is cut off and the date is reversed for the receipt. For example,
                // "1402/3/5" becomes "05/03/1402". Anything not split into three parts is printed
                // as is.
                if (date.Length > 10)
                    date = date.Substring(0, 10);
                string[] dateSplit = date.Split(new char[] {'/'});
                if(dateSplit.Length==3)
                    date = dateSplit[2].PadLeft(2,'0') +"/"+ dateSplit[1].PadLeft(2, '0') + "/" + dateSplit[0];

                // The amount and description come from the entry fields, which DoEdit fills from
                // the selected row.
                _showSelectMoneyDocMessage = false;
                // DoEdit(false) fills nebAmount and txtDescription from the current row without
                // running the register checks or changing mode, and the prompt is muted for that
                // call.
                DoEdit(false);
                _showSelectMoneyDocMessage = true;
                // nebAmount.RealText is used as the amount wording. The date is the document date
                // reformatted above, not the print time.
                string text = "مبلغ (" + nebAmount.RealText + ") ریال نقدی در تاریخ (" + date + ") پرداخت گردید.";
                // The receipt wording follows the configured price unit.
                if(SaleSettingsClass.PriceType==SaleSettingsClass.PriceTypeEnum.Toman)
                    text = text.Replace("ریال", "تومان");
                // The receipt number is the MoneyNumber cell text of the row. DateTime.Now is
                // passed separately as the time the receipt is printed.
                ValvoToUtilityClass.GetPayPrint("پرداخت نقدی", exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.MoneyNumber.ToString()].Text, DateTime.Now, csID, personnelID, courierID, text, txtDescription.Text);
            }


            // Printing never leaves the toolbar in another mode.
            toolbar1.Mode = ToolbarMode.None;
        }

        /// <summary>
        /// The help form is shown modeless, so this handler returns at once.
        /// </summary>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            Forms.Help.PayMoneyHelpForm payCashHelpForm = new Forms.Help.PayMoneyHelpForm();
            payCashHelpForm.Show();
        }

        /// <summary>
        /// FindForm may return null when the control is not hosted in a form, and the
        /// null-conditional call then does nothing.
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Form frm = FindForm();
            frm?.Close();
        }

        /// <summary>
        /// The type test guards the unboxing cast, because SelectedValue can be null or a non-Guid
        /// while the combo is being bound.
        /// </summary>
        private void cmbCashs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCashs.SelectedValue != null && cmbCashs.SelectedValue is Guid)
            {
                // This lets the admin see the open balance of whichever register is picked.
                nebAccount.Value = CashDocClass.GetAcountOfOpenCash((Guid) cmbCashs.SelectedValue);
            }
        }

        /// <summary>
        /// Each change in the counterparty selector recalculates the balance boxes, unless
        /// _bRaiseEvents is off.
        /// </summary>
        private void selectTarafHesabUserControl1_SelectedIndexChange()
        {
            AfterSelectTarafHesab();
        }

        /// <summary>
        /// A click reloads the current row into the form even when the selection has not changed.
        /// The prompt is muted because a click may land outside any row.
        /// </summary>
        void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            _showSelectMoneyDocMessage = false;
            DoEdit(false);
            _showSelectMoneyDocMessage = true;
        }


        /// <summary>
        /// This is skipped while _bRaiseEvents is off, which is how refreshes rebind the grid
        /// without filling the form.
        /// </summary>
        void extendedGridEXView1_SelectionChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents) return;
            _showSelectMoneyDocMessage = false;
            DoEdit(false);
            _showSelectMoneyDocMessage = true;
        }

        /// <summary>
        /// A double click is treated like the Edit button, with the same register and open-cash-doc
        /// checks.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            DoEdit(true);
        }
        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            // Wider than 896 pixels, the control panel fills the area. Narrower, it stays anchored
            // to the right at its own size so panel2 can scroll.
            if (panel2.Size.Width > 896)
            {
                pnlControl.Dock = DockStyle.Fill;

            }
            else
            {
                pnlControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                pnlControl.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// A PayCash search dialog is opened, and on OK its result is loaded into the grid through
        /// PayMoneyClass.SetGrid.
        /// </summary>
        private void toolbar1_SearchButtonClick(object obj, EventArgs e)
        {
            Forms.Global.SearchDocForm searchDocForm = new Forms.Global.SearchDocForm(Forms.Global.SearchDocForm.DocType.PayCash, null);
            // The search dialog replaces the grid contents with its result only when confirmed.
            // The dialog is disposed either way.
            if (searchDocForm.ShowDialog() == DialogResult.OK)
            {

                PayMoneyClass.SetGrid(exgrxWithNavigationUserControl1.ExtendedGridEXView, lblNotPermissionForUsers, 0, 0, false, false, true, searchDocForm.Result);
            }
            searchDocForm.Dispose();
        }


        /// <summary>
        /// The flow is: AllowSave, resolve the counterparty ids, run the branch for the toolbar
        /// mode, then on success print if asked, refresh, reselect the row, offer an SMS and switch
        /// to Saved. Each failure shows a message and leaves the form as it is for correction.
        /// </summary>
        private void Save(bool print)
        {
            if (AllowSave())
            {
                // If the mode is neither New nor Edit with a selected row, no branch assigns this,
                // and the fresh instance's default WorkProperly decides the outcome.
                MethodReturn methodReturn = new MethodReturn();
                string moneyNumber = string.Empty;

                // isUnknown is never used below. The placeholder case is driven by the
                // _isUnknownCS field.
                bool isUnknown = false;
                Guid csid=Guid.Empty;
                Guid personnelID=Guid.Empty;
                Guid courierID=Guid.Empty;

                // Only one of the three ids is filled, chosen by the selector's ItemType. The
                // other two stay empty and are passed to Insert or Update as empty.
                if (!_isUnknownCS)
                {
                    switch (selectTarafHesabUserControl1.ItemType)
                    {
                        case Global.SelectTarafHesabUserControl.ItemTypeEnum.CS:
                            csid = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                        case Global.SelectTarafHesabUserControl.ItemTypeEnum.Personnel:
                            personnelID = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                        case Global.SelectTarafHesabUserControl.ItemTypeEnum.Courier:
                            courierID = selectTarafHesabUserControl1.SelectedItemID;
                            break;
                    }
                }
                // A placeholder counterparty from DoEdit overrides the selector. Its id always
                // goes into the CS slot.
                if (_isUnknownCS)
                {
                    csid = _unknownCS;
                }

                // This is still needed after AllowSave: an ItemType outside the three cases leaves
                // all ids empty.
                if (csid == Guid.Empty && personnelID == Guid.Empty && courierID == Guid.Empty)
                {
                    MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مقصد نامشخص", MyMessageBoxIcon.Error);
                    return;
                }

                // The toolbar mode chooses between insert and update. SetMode writes
                // toolbar1.Mode, and this code only reads it.
                if (toolbar1.Mode == ToolbarMode.New)
                {
                    // A new payment may not exceed the balance shown for the source register.
                    if (nebAmount.Value > nebAccount.Value)
                    {
                        MyMessageBox.Show("موجودی صندوق کافی نمیباشد", "خطا", MyMessageBoxIcon.Information);
                        return;
                    }
                    // The register id comes from the combo, so an admin can pay from any register.
                    // AllowSave has already checked that SelectedValue is a Guid, so the cast
                    // holds. moneyNumber receives the new document number for the receipt.
                    methodReturn = PayMoneyClass.Insert(csid, courierID,personnelID, (long)nebAmount.Value, 
                                                        (Guid)cmbCashs.SelectedValue, pccDate.CurrentDate, txtDescription.Text, true, 0,ref moneyNumber);
                    // The running register balance is adjusted only when the payment is drawn from
                    // the register this session tracks. A payment from any other register chosen
                    // in the combo leaves it untouched.
                    if (methodReturn.WorkProperly && (Guid) cmbCashs.SelectedValue == CashClass.SelectedCash)
                        CashDocClass.DecreaseAmount((long)nebAmount.Value);
                }

                // The empty test reads SelectedRowID with the prompt enabled, so an Edit save with
                // no row shows the "select a document" message.
                if (toolbar1.Mode == ToolbarMode.Edit && SelectedRowID != Guid.Empty)
                {
                    // Only the change from the amount loaded in DoEdit is checked against the
                    // register, because the old amount has already left it. For example, old 500
                    // and new 800 need 300 available.
                    if ((long)nebAmount.Value - _oldAmount > 0 && (decimal)((long)nebAmount.Value - _oldAmount) > nebAccount.Value)
                    {
                        MyMessageBox.Show("موجودی صندوق کافی نمیباشد", "خطا", MyMessageBoxIcon.Information);
                        return;
                    }
                    // Update always writes CashClass.SelectedCash. Edit is reachable only for rows
                    // of that register, which DoEdit(true) enforces.
                    methodReturn = PayMoneyClass.Update(SelectedRowID, csid,courierID,personnelID, (long)nebAmount.Value,
                                                        CashClass.SelectedCash, pccDate.CurrentDate, txtDescription.Text);
                    // Update returns no receipt number, so the printout reuses the number shown on
                    // the edited grid row.
                    moneyNumber = exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayMoneyClass.Fields.MoneyNumber.ToString()].Text;
                    // The difference may be negative, in which case DecreaseAmount receives a
                    // negative value. For example, old 800 and new 500 pass -300, so 300 goes back
                    // to the register. No adjustment is made unless the row's cash doc is the open
                    // one.
                    if (methodReturn.WorkProperly && _cashDocID == CashDocClass.CurrentCashDocID)
                        CashDocClass.DecreaseAmount((long)nebAmount.Value - _oldAmount);
                }



                if (methodReturn.WorkProperly)
                {
                    if (print)
                    {
                        // The receipt date comes from the date picker's text, formatted the same
                        // way as in the print handler: cut to ten characters and reversed when it
                        // splits into three parts.
                        string date = pccDate.Text;
                        if (date.Length > 10)
                            date = date.Substring(0, 10);
                        string[] dateSplit = date.Split(new char[] {'/'});
                        if (dateSplit.Length == 3)
                            date = dateSplit[2].PadLeft(2, '0') + "/" + dateSplit[1].PadLeft(2, '0') + "/" +
                                   dateSplit[0];

                        string text = "مبلغ (" + nebAmount.RealText + ") ریال نقدی در تاریخ (" + date +
                                      ") پرداخت گردید.";
                        if (SaleSettingsClass.PriceType == SaleSettingsClass.PriceTypeEnum.Toman)
                            text = text.Replace("ریال", "تومان");
                        // For a placeholder counterparty, csid holds the placeholder id, so the
                        // receipt names that entry.
                        ValvoToUtilityClass.GetPayPrint("پرداخت نقدی", moneyNumber, DateTime.Now, csid,
                            personnelID, courierID, text, txtDescription.Text);
                    }
                    // The refresh rebinds the grid and runs SetMode(None). That is why the row
                    // lookup below comes after it and SetMode(Saved) comes last.
                    toolbar1.RaiseRefreshEvent();
                    try
                    {
                        // After the refresh the grid is reloaded, and the new row is located by
                        // the id the save returned. Any failure during the lookup just leaves the
                        // selection where the refresh put it.
                        for (int i = 0; i < exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowCount; i++)
                        {
                            if ((Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.GetRow(i).Cells[PayMoneyClass.Fields.PayMoneyID.ToString()].Value == methodReturn.InsertedRowID)
                            {
                                exgrxWithNavigationUserControl1.ExtendedGridEXView.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // The balance text is offered only for customer or supplier counterparties and
                    // only when an SMS user name is configured. The balance is read again after
                    // the save so it includes this payment.
                    if (csid != Guid.Empty)
                    {
                        if (!string.IsNullOrEmpty(SMSSettingsClass.UserName) && MyMessageBox.Show("آیا مایل به ارسال پیامک مانده حساب میباشید؟", "ارسال پیام", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            long reminderAmount = 0;
                            string reminderStateString = string.Empty;
                            // The balance sent by SMS is read here, after the save, so it includes
                            // this payment.
                            MoeinClass.GetReminderAccount(DBTables.CS, csid, ref reminderAmount, ref reminderStateString, true);
                            MoeinClass.SendReminderAccount(csid, reminderAmount, reminderStateString);
                        }
                    }
                    // Saved clears the form and locks it, the same as None.
                    SetMode(ToolbarMode.Saved);
                    return;
                }

                // A data-layer message is shown if there is one. Otherwise the generic save
                // failure text is shown.
                if (!string.IsNullOrEmpty(methodReturn.Message))
                {
                    MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                    return;
                }

                MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With setMode false (mouse click or selection) the form is only filled from the row. With
        /// true, the row must belong to the session register and to the still-open cash doc, or it
        /// is refused before the form changes. The unknown-counterparty state is reset first so a
        /// previous row's flag never carries over.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // Locals and shared row fields are reset first, so a missing row leaves empty ids and
            // a previous row's cash doc is never reused.
            Guid csid = Guid.Empty;
            _cashDocID = Guid.Empty;

            _isUnknownCS = false;
            _unknownCS = Guid.Empty;

            if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null)
            {
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[PayMoneyClass.Fields.PayMoneyID.ToString()] != null)
                {
                    SelectedRowID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayMoneyClass.Fields.PayMoneyID.ToString()].Value.ToString());
                    csid = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayMoneyClass.Fields.SourceCash.ToString()].Value.ToString());
                    _cashDocID = new Guid(exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[PayMoneyClass.Fields.CashDocID.ToString()].Value.ToString());
                }
                else
                    SelectedRowID = Guid.Empty;
            }
            else
                SelectedRowID = Guid.Empty;

            // The ownership and open-cash-doc checks run only when the caller wants Edit mode.
            // Passive loads fill the form for any row.
            if (setMode)
            {
                //check
                if (csid == Guid.Empty || csid != CashClass.SelectedCash)
                {
                    MyMessageBox.Show("این سند مربوط به صندوق شما نمیباشد و شما مجاز به ویرایش آن نیستید", "هشدار", MyMessageBoxIcon.Information);
                    return;
                }

                if(_cashDocID != CashDocClass.CurrentCashDocID)
                {
                    MyMessageBox.Show("صندوق مربوط به این سند بسته شده و امکان ویرایش آن وجود ندارد", "هشدار", MyMessageBoxIcon.Information);
                    return;
                }
            }

            // With setMode false, the prompt flag set by the caller decides whether an empty id
            // shows a message.
            if (SelectedRowID != Guid.Empty)
            {
                // cs id
                Guid CSID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.CSID.ToString()].Value is Guid)
                    CSID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.CSID.ToString()].Value;
                // Placeholder counterparties are remembered here. Save then reuses the id
                // directly, and SetMode(Edit) disables the selector for them.
                if(CSID==BaseObjects.UnKnownSupplierID || CSID==BaseObjects.RegularCustomerID || CSID==BaseObjects.KioskCustomerID)
                {
                    _isUnknownCS = true;
                    _unknownCS = CSID;
                }

                // personnel id
                Guid PersonnelID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.PersonnelID.ToString()].Value is Guid)
                    PersonnelID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.PersonnelID.ToString()].Value;

                // courier id
                Guid CourierID = Guid.Empty;
                if (exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.CourierID.ToString()].Value is Guid)
                    CourierID = (Guid)exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.CourierID.ToString()].Value;

                // load item
                if (CSID != Guid.Empty)
                    selectTarafHesabUserControl1.LoadItem(CSID, Global.SelectTarafHesabUserControl.ItemTypeEnum.CS);
                if (PersonnelID != Guid.Empty)
                    selectTarafHesabUserControl1.LoadItem(PersonnelID, Global.SelectTarafHesabUserControl.ItemTypeEnum.Personnel);
                if (CourierID != Guid.Empty)
                    selectTarafHesabUserControl1.LoadItem(CourierID, Global.SelectTarafHesabUserControl.ItemTypeEnum.Courier);
                // This is called explicitly so the balance boxes match the loaded counterparty.
                AfterSelectTarafHesab();


                // The amount goes in as text, and the box parses it. _oldAmount is read from Value
                // on the next line.
                nebAmount.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.Amount.ToString()].Value.ToString();
                // Save's edit balance check and register adjustment both depend on this value, so
                // it must be taken after nebAmount is filled and before any change.
                _oldAmount = (long)nebAmount.Value;


                // selectedDate starts at now and is passed by ref for the converter to fill from
                // the Persian date string in the cell.
                string date = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.Date.ToString()].Value.ToString();
                DateTime selectedDate = DateTime.Now;
                ConvertDate.ConvertPersianDateToDominiDate(date, ref selectedDate);
                pccDate.CurrentDate = selectedDate;

                txtDescription.Text = exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.CurrentRow.Cells[PayMoneyClass.Fields.Description.ToString()].Value.ToString();

                // Mode is switched last, after all fields are loaded, so Edit starts from the
                // row's values.
                if (setMode)
                    SetMode(ToolbarMode.Edit);
            }
        }

        /// <summary>
        /// Rebinding the combo fires its SelectedIndexChanged handler, which loads the balance of
        /// the selected register into nebAccount. For non-admins, that value is then overwritten
        /// below.
        /// </summary>
        private void RefreshCashs()
        {
            // While the combo is rebound, AfterSelectTarafHesab is suppressed.
            // cmbCashs_SelectedIndexChanged does not check this flag, so setting SelectedValue
            // still loads that register's balance.
            _bRaiseEvents = false;
            cmbCashs.DataSource = CashClass.GetAllCash(false, true);
            cmbCashs.ValueMember = CashClass.Fields.CashID.ToString();
            cmbCashs.DisplayMember = CashClass.Fields.CashName.ToString();
            // The combo starts on the session register, CashClass.SelectedCash. Save compares the
            // chosen register with that value.
            cmbCashs.SelectedValue = CashClass.SelectedCash;
            // Any user other than the admin is locked to the session register. The balance then
            // comes from the running cash doc amount rather than the per-register lookup.
            if (ValvoToUtilityClass.CurrentUserID != BaseObjects.CustomerAdminUserID)
            {
                cmbCashs.Enabled = false;
                // Non-admins see the running amount of the open cash doc, and Save checks New
                // payments against this value.
                nebAccount.Value = (decimal)CashDocClass.CurrentCashAmount;
            }

            _bRaiseEvents = true;
        }

        /// <summary>
        /// The selected counterparty's balance is loaded into two boxes: the plain balance, and the
        /// balance plus cheques. An empty selection resets both boxes to 0 and both labels to
        /// "---".
        /// </summary>
        private void AfterSelectTarafHesab()
        {
            if (!_bRaiseEvents) return;
            if (selectTarafHesabUserControl1.SelectedItemID != Guid.Empty)
            {
                long amount = 0;
                string reminderStateString = string.Empty;

                // If ItemType matches none of the cases, the balance is looked up as a customer or
                // supplier.
                DBTables dbTable = DBTables.CS;
                switch (selectTarafHesabUserControl1.ItemType)
                {
                    case Global.SelectTarafHesabUserControl.ItemTypeEnum.CS:
                        dbTable = DBTables.CS;
                        break;
                    case Global.SelectTarafHesabUserControl.ItemTypeEnum.Courier:
                        dbTable = DBTables.Courier;
                        break;
                    case Global.SelectTarafHesabUserControl.ItemTypeEnum.Personnel:
                        dbTable = DBTables.Personnel;
                        break;
                }

                MoeinClass.GetReminderAccount(dbTable, selectTarafHesabUserControl1.SelectedItemID, ref amount,
                    ref reminderStateString, false);
                // Only the magnitude is shown. The sign is carried by lblReminderState.
                nebReminderCSAccount.Text = Math.Abs(amount).ToString();
                lblReminderState.Text = reminderStateString;


                // The cheque total is fetched by the selected id whatever the item type is.
                long chequeAmount = CSClass.Get_GetChequeAmount(selectTarafHesabUserControl1.SelectedItemID);
                // A negative (creditor) balance is clamped to 0 before cheques are added, so it
                // never offsets them. For example, -200 with cheques of 500 gives 500 (debtor),
                // and 300 with cheques of 200 gives 500. Positive totals read as debtor, negative
                // as creditor and zero as settled.
                if (amount < 0) amount = 0;
                long totalAmount = amount + chequeAmount;
                nebReminderCSAccountWithCheque.Text = Math.Abs(totalAmount).ToString();
                if (totalAmount < 0)
                {
                    lblReminderStateWithCheque.Text = MyStrings.Default.Creditor;
                }
                if (totalAmount == 0)
                {
                    lblReminderStateWithCheque.Text = MyStrings.Default.Settle;
                }
                if (totalAmount > 0)
                {
                    lblReminderStateWithCheque.Text = MyStrings.Default.Debtor;
                }
            }
            else
            {
                // The chained assignment sets both boxes to zero and both labels to the same
                // placeholder text.
                nebReminderCSAccount.Value = nebReminderCSAccountWithCheque.Value = 0;
                lblReminderState.Text = lblReminderStateWithCheque.Text = "---";
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure with its own message. Nothing is
        /// saved unless all pass.
        /// </summary>
        private bool AllowSave()
        {
            if (AccountYearClass.Active == false)
            {
                MyMessageBox.Show("این سال مالی غیر فعال میباشد و ثبت سند در آن غیر مجاز است", "هشدار", MyMessageBoxIcon.Error);
                return false;
            }

            // This check is what makes the (Guid) cast on cmbCashs.SelectedValue in Save's insert
            // call valid.
            if (cmbCashs.SelectedValue == null || !(cmbCashs.SelectedValue is Guid))
            {
                MyMessageBox.Show("لطفا صندوق را مشخص کنید", "مبدا نامشخص", MyMessageBoxIcon.Error);
                return false;
            }
            // Either a selected counterparty or a remembered placeholder one is required.
            if (_isUnknownCS == false && selectTarafHesabUserControl1.SelectedItemID == Guid.Empty)
            {
                MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مقصد نامشخص", MyMessageBoxIcon.Error);
                return false;
            }
            // This guards a placeholder flag set without an id. Only a placeholder id that is
            // actually present is allowed through.
            if (_isUnknownCS && _unknownCS == Guid.Empty)
            {
                MyMessageBox.Show("لطفا طرف حساب را مشخص کنید", "مقصد نامشخص", MyMessageBoxIcon.Error);
                return false;
            }
            // Only an exact zero is refused here. The balance limits on the amount are checked
            // later in Save.
            if (nebAmount.Value == 0)
            {
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Information);
                return false;
            }
            // In Edit an existing document may keep a date before the register was opened. New
            // documents may not. A future date is rejected in every mode.
            if (pccDate.CurrentDate < _openDate && toolbar1.Mode != ToolbarMode.Edit)
            {
                MyMessageBox.Show("تاریخ باید بعد از باز شدن صندوق باشد", "تاریخ غیر مجاز", MyMessageBoxIcon.Error);
                return false;
            }

            if (pccDate.CurrentDate > DateTime.Now)
            {
                MyMessageBox.Show("تاریخ بزرگتر از تاریخ فعلی میباشد!", "تاریخ غیر مجاز", MyMessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The toolbar mode is set first, because Save and AllowSave read it. The switch then sets
        /// which panels, buttons and selector are enabled, and doClear decides whether the entry
        /// fields are emptied.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            toolbar1.Mode = toolbarMode;

            bool doClear = false;

            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    doClear = true;
                    pnlControl.Enabled = true;
                    // Focus goes to the counterparty selector, the first field to fill for a new
                    // document.
                    selectTarafHesabUserControl1.Focus();
                    toolbar1.EditButtonEnabled = false;
                    // The grid is disabled during New and Edit so a selection change cannot load
                    // another row into the form mid-entry.
                    exgrxWithNavigationUserControl1.Enabled = false;
                    selectTarafHesabUserControl1.Enabled = true;
                    break;

                case ToolbarMode.Edit:
                    pnlControl.Enabled = true;
                    selectTarafHesabUserControl1.Focus();
                    // Only NewButtonEnabled is changed here. The None-type cases below set
                    // EditButtonEnabled but not NewButtonEnabled.
                    toolbar1.NewButtonEnabled = false;
                    // Here the form keeps the values DoEdit loaded; unlike New, nothing is
                    // cleared.
                    exgrxWithNavigationUserControl1.Enabled = false;
                    // The selector stays locked for placeholder counterparties, because Save uses
                    // _unknownCS and ignores the selector in that case.
                    if (_isUnknownCS)
                    {
                        selectTarafHesabUserControl1.Enabled = false;
                    }
                    else
                    {
                        selectTarafHesabUserControl1.Enabled = true;
                    }
                    break;

                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    // These modes clear the form and lock it, and let the grid drive the form
                    // again.
                    doClear = true;
                    pnlControl.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    exgrxWithNavigationUserControl1.Enabled = true;
                    break;

            }
            if (doClear)
            {
                // Only the flag is reset. _unknownCS keeps its value, but Save ignores it while
                // the flag is false, and DoEdit resets both.
                _isUnknownCS = false;
                selectTarafHesabUserControl1.Clear();
                // Only direct children are cleared. grpSource is a child group, so cmbCashs and
                // nebAccount keep the register selection and its balance across modes.
                foreach (Control ctrl in pnlControl.Controls)
                {
                    if (ctrl is Engin.MyTextBoxUserControl || ctrl is Engin.MyNumberEditBoxUserControl)
                        ctrl.Text = string.Empty;
                    if (ctrl is Engin.MyComboBoxUserControl)
                        (ctrl as Engin.MyComboBoxUserControl).SelectedIndex = -1;
                }
                // The counterparty group is cleared separately because its number boxes are inside
                // grpDestination, not direct children of pnlControl.
                foreach (Control ctrl in grpDestination.Controls)
                {
                    if (ctrl is Engin.MyTextBoxUserControl || ctrl is Engin.MyNumberEditBoxUserControl)
                        ctrl.Text = string.Empty;
                    if (ctrl is Engin.MyComboBoxUserControl)
                        (ctrl as Engin.MyComboBoxUserControl).SelectedIndex = -1;
                }
                // The date is reset to now after clearing.
                pccDate.CurrentDate = DateTime.Now;

            }
        }


        /// <summary>
        /// The components container is disposed only on an explicit dispose, before the base class
        /// releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controls are created, their properties set, and the layout built. The toolbar,
        /// panel2 and splitter dock to the top and panel1 fills the rest. Because docking is
        /// applied in reverse order of addition, the toolbar ends up topmost, then the entry panel,
        /// then the splitter, then the grid, as the design locations 0, 37, 207 and 210 confirm.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayMoneyUserControl));
            this.toolbar1 = new UserControls.Global.ToolbarUserControl();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.exgrxWithNavigationUserControl1 = new UserControls.Global.EXGRXWithNavigationUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.grpSource = new Janus.Windows.EditControls.UIGroupBox();
            this.cmbCashs = new UserControls.Engin.MyComboBoxUserControl();
            this.nebAccount = new UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.grpDestination = new Janus.Windows.EditControls.UIGroupBox();
            this.selectTarafHesabUserControl1 = new UserControls.Global.SelectTarafHesabUserControl();
            this.nebReminderCSAccountWithCheque = new UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderStateWithCheque = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nebReminderCSAccount = new UserControls.Engin.MyNumberEditBoxUserControl();
            this.lblReminderState = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pccDate = new UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.txtDescription = new UserControls.Engin.MyTextBoxUserControl();
            this.nebAmount = new UserControls.Engin.MyNumberEditBoxUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.lblDate = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblWall = new System.Windows.Forms.Label();
            this.splitter = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).BeginInit();
            this.grpSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDestination)).BeginInit();
            this.grpDestination.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.PrintToolTipText = "چاپ رسید";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = true;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = true;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.ShowPanelButtonVisible = false;
            this.toolbar1.Size = new System.Drawing.Size(897, 37);
            this.toolbar1.TabIndex = 0;
            this.toolbar1.NewButtonClick += new UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.SaveAndPrintButtonClick += new UserControls.Global.SaveAndPrintEventHandler(this.toolbar1_SaveAndPrintButtonClick);
            this.toolbar1.RefreshButtonClick += new UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.PrintButtonClick += new UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            this.toolbar1.SearchButtonClick += new UserControls.Global.SearchEventHandler(this.toolbar1_SearchButtonClick);
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(897, 204);
            this.lblNotPermissionForUsers.TabIndex = 11;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد نقدی را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.exgrxWithNavigationUserControl1);
            this.panel1.Controls.Add(this.lblNotPermissionForUsers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 210);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(897, 204);
            this.panel1.TabIndex = 9;
            // 
            // exgrxWithNavigationUserControl1
            // 
            this.exgrxWithNavigationUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.exgrxWithNavigationUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exgrxWithNavigationUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.exgrxWithNavigationUserControl1.Location = new System.Drawing.Point(0, 0);
            this.exgrxWithNavigationUserControl1.Name = "exgrxWithNavigationUserControl1";
            this.exgrxWithNavigationUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.exgrxWithNavigationUserControl1.Size = new System.Drawing.Size(897, 204);
            this.exgrxWithNavigationUserControl1.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(154, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "صندوق:";
            // 
            // grpSource
            // 
            this.grpSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSource.Controls.Add(this.cmbCashs);
            this.grpSource.Controls.Add(this.nebAccount);
            this.grpSource.Controls.Add(this.label3);
            this.grpSource.Controls.Add(this.label1);
            this.grpSource.Location = new System.Drawing.Point(647, 6);
            this.grpSource.Name = "grpSource";
            this.grpSource.Size = new System.Drawing.Size(205, 151);
            this.grpSource.TabIndex = 0;
            this.grpSource.Text = "مبدا";
            this.grpSource.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // cmbCashs
            // 
            this.cmbCashs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCashs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCashs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCashs.FormattingEnabled = true;
            this.cmbCashs.IsForce = true;
            this.cmbCashs.Location = new System.Drawing.Point(5, 24);
            this.cmbCashs.Name = "cmbCashs";
            this.cmbCashs.Property = null;
            this.cmbCashs.Size = new System.Drawing.Size(147, 21);
            this.cmbCashs.TabIndex = 45;
            this.cmbCashs.SelectedIndexChanged += new System.EventHandler(this.cmbCashs_SelectedIndexChanged);
            // 
            // nebAccount
            // 
            this.nebAccount.AllowDot = false;
            this.nebAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebAccount.IsForce = false;
            this.nebAccount.IsNumber = false;
            this.nebAccount.IsPhone = false;
            this.nebAccount.Location = new System.Drawing.Point(5, 53);
            this.nebAccount.MaxLength = 30;
            this.nebAccount.Name = "nebAccount";
            this.nebAccount.Property = null;
            this.nebAccount.RaiseEvent = true;
            this.nebAccount.ReadOnly = true;
            this.nebAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAccount.Size = new System.Drawing.Size(147, 21);
            this.nebAccount.TabIndex = 1;
            this.nebAccount.Text = "0";
            this.nebAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "موجودی:";
            // 
            // grpDestination
            // 
            this.grpDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDestination.Controls.Add(this.selectTarafHesabUserControl1);
            this.grpDestination.Controls.Add(this.nebReminderCSAccountWithCheque);
            this.grpDestination.Controls.Add(this.lblReminderStateWithCheque);
            this.grpDestination.Controls.Add(this.label4);
            this.grpDestination.Controls.Add(this.nebReminderCSAccount);
            this.grpDestination.Controls.Add(this.lblReminderState);
            this.grpDestination.Controls.Add(this.label18);
            this.grpDestination.Location = new System.Drawing.Point(242, 6);
            this.grpDestination.Name = "grpDestination";
            this.grpDestination.Size = new System.Drawing.Size(398, 151);
            this.grpDestination.TabIndex = 1;
            this.grpDestination.Text = "طرف حساب";
            this.grpDestination.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // selectTarafHesabUserControl1
            // 
            this.selectTarafHesabUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectTarafHesabUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.selectTarafHesabUserControl1.CheckActivity = true;
            this.selectTarafHesabUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.selectTarafHesabUserControl1.ItemType = UserControls.Global.SelectTarafHesabUserControl.ItemTypeEnum.CS;
            this.selectTarafHesabUserControl1.JustCS = false;
            this.selectTarafHesabUserControl1.Location = new System.Drawing.Point(5, 24);
            this.selectTarafHesabUserControl1.Name = "selectTarafHesabUserControl1";
            this.selectTarafHesabUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.selectTarafHesabUserControl1.SelectedItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.selectTarafHesabUserControl1.ShowAccounts = false;
            this.selectTarafHesabUserControl1.Size = new System.Drawing.Size(389, 57);
            this.selectTarafHesabUserControl1.TabIndex = 280;
            this.selectTarafHesabUserControl1.SelectedIndexChange += new UserControls.Global.SelectedIndexChangeEventHandler(this.selectTarafHesabUserControl1_SelectedIndexChange);
            // 
            // nebReminderCSAccountWithCheque
            // 
            this.nebReminderCSAccountWithCheque.AllowDot = false;
            this.nebReminderCSAccountWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderCSAccountWithCheque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderCSAccountWithCheque.ForeColor = System.Drawing.Color.Black;
            this.nebReminderCSAccountWithCheque.IsForce = false;
            this.nebReminderCSAccountWithCheque.IsNumber = false;
            this.nebReminderCSAccountWithCheque.IsPhone = false;
            this.nebReminderCSAccountWithCheque.Location = new System.Drawing.Point(133, 108);
            this.nebReminderCSAccountWithCheque.MaxLength = 30;
            this.nebReminderCSAccountWithCheque.Name = "nebReminderCSAccountWithCheque";
            this.nebReminderCSAccountWithCheque.Property = null;
            this.nebReminderCSAccountWithCheque.RaiseEvent = true;
            this.nebReminderCSAccountWithCheque.ReadOnly = true;
            this.nebReminderCSAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderCSAccountWithCheque.Size = new System.Drawing.Size(157, 21);
            this.nebReminderCSAccountWithCheque.TabIndex = 3;
            this.nebReminderCSAccountWithCheque.Text = "0";
            this.nebReminderCSAccountWithCheque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderCSAccountWithCheque.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblReminderStateWithCheque
            // 
            this.lblReminderStateWithCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminderStateWithCheque.Location = new System.Drawing.Point(72, 112);
            this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
            this.lblReminderStateWithCheque.Size = new System.Drawing.Size(55, 15);
            this.lblReminderStateWithCheque.TabIndex = 278;
            this.lblReminderStateWithCheque.Text = "---";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(296, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 277;
            this.label4.Text = "مانده + چک:";
            // 
            // nebReminderCSAccount
            // 
            this.nebReminderCSAccount.AllowDot = false;
            this.nebReminderCSAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminderCSAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nebReminderCSAccount.ForeColor = System.Drawing.Color.Black;
            this.nebReminderCSAccount.IsForce = false;
            this.nebReminderCSAccount.IsNumber = false;
            this.nebReminderCSAccount.IsPhone = false;
            this.nebReminderCSAccount.Location = new System.Drawing.Point(133, 81);
            this.nebReminderCSAccount.MaxLength = 30;
            this.nebReminderCSAccount.Name = "nebReminderCSAccount";
            this.nebReminderCSAccount.Property = null;
            this.nebReminderCSAccount.RaiseEvent = true;
            this.nebReminderCSAccount.ReadOnly = true;
            this.nebReminderCSAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminderCSAccount.Size = new System.Drawing.Size(157, 21);
            this.nebReminderCSAccount.TabIndex = 2;
            this.nebReminderCSAccount.Text = "0";
            this.nebReminderCSAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminderCSAccount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblReminderState
            // 
            this.lblReminderState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminderState.Location = new System.Drawing.Point(71, 85);
            this.lblReminderState.Name = "lblReminderState";
            this.lblReminderState.Size = new System.Drawing.Size(56, 15);
            this.lblReminderState.TabIndex = 62;
            this.lblReminderState.Text = "---";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(296, 85);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 13);
            this.label18.TabIndex = 61;
            this.label18.Text = "مانده حساب:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(183, 107);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 13);
            this.label15.TabIndex = 35;
            this.label15.Text = "توضیحات:";
            // 
            // pccDate
            // 
            this.pccDate.CurrentDate = new System.DateTime(2012, 12, 25, 17, 17, 34, 0);
            this.pccDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccDate.Location = new System.Drawing.Point(27, 60);
            this.pccDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccDate.Name = "pccDate";
            this.pccDate.Property = null;
            this.pccDate.Size = new System.Drawing.Size(150, 20);
            this.pccDate.TabIndex = 3;
            // 
            // txtDescription
            // 
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(27, 107);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(150, 39);
            this.txtDescription.TabIndex = 4;
            // 
            // nebAmount
            // 
            this.nebAmount.AllowDot = false;
            this.nebAmount.IsForce = true;
            this.nebAmount.IsNumber = false;
            this.nebAmount.IsPhone = false;
            this.nebAmount.Location = new System.Drawing.Point(27, 31);
            this.nebAmount.MaxLength = 30;
            this.nebAmount.Name = "nebAmount";
            this.nebAmount.Property = null;
            this.nebAmount.RaiseEvent = true;
            this.nebAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAmount.Size = new System.Drawing.Size(150, 21);
            this.nebAmount.TabIndex = 2;
            this.nebAmount.Text = "0";
            this.nebAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAmount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(183, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "تاریخ:";
            // 
            // pnlControl
            // 
            this.pnlControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlControl.Controls.Add(this.lblDate);
            this.pnlControl.Controls.Add(this.label5);
            this.pnlControl.Controls.Add(this.grpSource);
            this.pnlControl.Controls.Add(this.grpDestination);
            this.pnlControl.Controls.Add(this.label15);
            this.pnlControl.Controls.Add(this.txtDescription);
            this.pnlControl.Controls.Add(this.pccDate);
            this.pnlControl.Controls.Add(this.nebAmount);
            this.pnlControl.Controls.Add(this.label11);
            this.pnlControl.Controls.Add(this.label2);
            this.pnlControl.Location = new System.Drawing.Point(34, 3);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(859, 164);
            this.pnlControl.TabIndex = 1;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(22, 87);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(103, 13);
            this.lblDate.TabIndex = 39;
            this.lblDate.Text = "---";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(125, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 38;
            this.label5.Text = "تاریخ باز شدن صندوق:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(183, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "مبلغ:";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pnlControl);
            this.panel2.Controls.Add(this.lblWall);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(897, 170);
            this.panel2.TabIndex = 10;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // lblWall
            // 
            this.lblWall.BackColor = System.Drawing.Color.Transparent;
            this.lblWall.Location = new System.Drawing.Point(32, 6);
            this.lblWall.Name = "lblWall";
            this.lblWall.Size = new System.Drawing.Size(861, 146);
            this.lblWall.TabIndex = 8;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.Silver;
            this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter.Location = new System.Drawing.Point(0, 207);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(897, 3);
            this.splitter.TabIndex = 11;
            this.splitter.TabStop = false;
            // 
            // PayMoneyUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolbar1);
            this.Name = "PayMoneyUserControl";
            this.Size = new System.Drawing.Size(897, 414);
            this.Load += new System.EventHandler(this.PayMoneyUserControl_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).EndInit();
            this.grpSource.ResumeLayout(false);
            this.grpSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDestination)).EndInit();
            this.grpDestination.ResumeLayout(false);
            this.grpDestination.PerformLayout();
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
