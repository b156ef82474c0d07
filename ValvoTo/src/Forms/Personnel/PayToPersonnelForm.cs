/*
 * Pays a salary to one employee. The user picks the employee by code or from a list, and the form
 * fills the balance and a suggested amount. A separate dialog decides how that amount is split
 * between cash, a branch and cheques, and Save inserts a payment document that the grid then
 * lists. Every selection path ends in AfterSelectPersonnel, and the _bRaiseEvents flag stops
 * rebinding and that method's own value writes from re-entering it. The split fields are filled by
 * btnPayMethod_Click, cleared by nebAmount_TextChanged and SetMode, checked by AllowSave and
 * passed to PayToPersonnelDocClass.Insert, and SetMode must run after each refresh.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Personnel;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.Forms.Moein;
using ValvoTo.Properties;
using ValvoTo.UserControls.Cheque;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Personnel
{
    /// <summary>
    /// Single-instance screen for paying staff salaries. The payment-method fields below describe
    /// how the amount is split. Every change of amount and every mode change resets them.
    /// </summary>
    public class PayToPersonnelForm : BaseInfoForInheritForm
    {
        /// <summary>
        /// The one open instance. OnClosed clears it, so the next Constructor call builds a new
        /// form.
        /// </summary>
        private static PayToPersonnelForm _payToPersonnelFormInstance;

        /// <summary>
        /// Guid.Empty or null means that payment channel was not chosen. AllowSave needs at least
        /// one of _branchID, _cashID or _chequeIDs to be set.
        /// </summary>
        private Guid _cashID = Guid.Empty;
        /// <summary>
        /// These split fields are filled together only when the payment dialog returns OK, and the
        /// save handler passes them to PayToPersonnelDocClass.Insert exactly as stored.
        /// </summary>
        private Guid _branchID = Guid.Empty;
        private DataTable _chequeIDs;
        private DataTable _bestankarGetOrPayDoc;
        private PayChequeCollection _payChequeCollection;
        /// <summary>
        /// Amounts the dialog assigned to the cash, branch and cheque channels; they return to 0
        /// whenever the split is cleared.
        /// </summary>
        private long _payByCash;
        private long _payByBranch;
        private long _payByCheque;

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components;
        private Label label15;
        private MyTextBoxUserControl txtDescription;
        private MyNumberEditBoxUserControl nebAmount;
        private Label label2;
        private Label lblNotPermissionForUsers;
        private Label lblPayMethod;
        private MyJanusButtonUserControl btnPayMethod;
        private MyNumberEditBoxUserControl nebReminderAccount;
        private Label label31;
        private Label lblPersonnelReminderState;
        private Label label30;
        private MyNumberEditBoxUserControl nebPersonnelCode;
        private MyComboBoxUserControl cmbPersonnel;
        private Label label29;
        private Label label1;
        private Label label3;
        private PersianCalendarCombo pccToDate;

        public PayToPersonnelForm()
        {
            // The designer sets every toolbar button visible, so the hiding below must come after
            // this call or it would be overwritten.
            InitializeComponent();

            // A saved payment document cannot be edited or deleted, so only save, refresh, help
            // and exit are offered.
            toolbar1.PrintButtonVisible = false;
            toolbar1.EditButtonVisible = false;
            toolbar1.DeleteButtonVisible = false;
            toolbar1.NewButtonVisible = false;
            toolbar1.CancelButtonVisible = false;

            // Hooked here rather than in the designer; it opens the cheque documents of the
            // current payment row.
            extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
        }

        /// <summary>
        /// Returns the existing form and brings it to the front instead of opening a second copy.
        /// </summary>
        public static PayToPersonnelForm Constructor()
        {
            // The static field is cleared only in OnClosed, so a closed form is never handed out
            // again.
            if (_payToPersonnelFormInstance == null)
            {
                _payToPersonnelFormInstance = new PayToPersonnelForm();
            }
            else
            {
                // The caller receives the same object that is already on screen.
                _payToPersonnelFormInstance.Activate();
            }
            return _payToPersonnelFormInstance;
        }

        /// <summary>
        /// Runs when the form first loads, and the calendar date set by the designer is always
        /// replaced here.
        /// </summary>
        private void PayToPersonnelForm_Load(object sender, EventArgs e)
        {
            // The date is set before the refresh so the first suggested amount is calculated up to
            // today.
            pccToDate.CurrentDate = DateTime.Now;

            // The refresh reloads staff and puts the toolbar in Edit mode through
            // toolbar1_RefreshButtonClick.
            toolbar1.RaiseRefreshEvent();
        }

        /// <summary>
        /// RefreshPersonnels restores the remembered employee, which recomputes balance and amount;
        /// SetMode then clears the description and split, so no payment method survives a refresh.
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            RefreshPersonnels();
            SetMode(ToolbarMode.Edit);
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            // AllowSave shows its own warning, so a false result just ends the handler.
            if (AllowSave())
            {
                MethodReturn result = new MethodReturn();

                // Confirmation comes after validation, so the user is only asked about a complete
                // document. No leaves all state unchanged.
                if (MyMessageBox.Show("بعد از ذخیره سند پرداخت امکان ویرایش یا حذف آن دیگر وجود ندارد، آیا از ذخیره سند اطمینان دارید؟",
                        "ذخیره سند", MyMessageBoxButton.YesNo,
                        MyMessageBoxIcon.Question) == DialogResult.No) return;

                // AllowSave has already checked that a Guid is selected and the amount is nonzero.
                result = PayToPersonnelDocClass.Insert(((Guid)(cmbPersonnel.SelectedValue)), (long)(nebAmount.Value), _cashID
                    , _branchID, _payByCash, _payByBranch, _payByCheque, txtDescription.Text, cmbPersonnel.Text, _chequeIDs, _bestankarGetOrPayDoc
                    , _payChequeCollection);

                if (result.WorkProperly)
                {
                    // The refresh re-selects the same employee, which reloads the grid with the
                    // new document before the search below.
                    toolbar1.RaiseRefreshEvent();

                    // Failing to find or highlight the new row is ignored, because the document is
                    // already saved.
                    try
                    {
                        // Searches the reloaded grid for the row whose PayID equals the id Insert
                        // reported.
                        for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            // The cell is cast directly, so a row whose value is not a Guid throws
                            // and the catch below ends the search.
                            if (((Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[PayToPersonnelDocClass.Fields.PayID.ToString()].Value)
                                    == result.InsertedRowID)
                            {
                                // MoveTo highlights the matching row, and break stops at the first
                                // match.
                                extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Must follow the refresh, which would otherwise leave the toolbar in Edit
                    // mode.
                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    // A message from Insert is preferred; the generic text is used only when it is
                    // null or empty.
                    if (!string.IsNullOrEmpty(result.Message))
                        MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                    {
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                    }
                }
            }
        }

        private void btnPayMethod_Click(object sender, EventArgs e)
        {
            // The employee Guid is one of the dialog's arguments, so without a selected Guid the
            // dialog is not opened.
            if (cmbPersonnel.SelectedValue == null || cmbPersonnel.SelectedValue is Guid == false) return;

            // Default description handed to the payment dialog, built from the employee's display
            // name.
            string currentDesc = "بابت (پرداخت حقوق) به پرسنل (" + cmbPersonnel.Text + ")";

            // The current choices are passed in so the dialog reopens with the earlier split.
            PayMethodForm payMethodForm = new PayMethodForm(_branchID, _chequeIDs, _payByCash
                        , _payByBranch, 0, (long)(nebAmount.Value), PayChequeUserControl.CalledBy.Personnel
                        , Guid.Empty, currentDesc, Guid.Empty, Guid.Empty, (Guid)(cmbPersonnel.SelectedValue), _payChequeCollection
                        , _bestankarGetOrPayDoc);

            // State is replaced only on OK. Cancel keeps the previous choice.
            if (payMethodForm.ShowDialog() == DialogResult.OK)
            {
                // All eight values are copied together so the stored split always comes from a
                // single dialog result.
                _cashID = payMethodForm.CashID;
                _branchID = payMethodForm.BranchID;
                _chequeIDs = payMethodForm.ChequeIDs;
                _payChequeCollection = payMethodForm.PayCheques;
                _bestankarGetOrPayDoc = payMethodForm.BestankarGetOrPayDoc;
                _payByCash = payMethodForm.PayByCash;
                _payByBranch = payMethodForm.PayByBranch;
                _payByCheque = payMethodForm.PayByCheque;
                // PayMethodText replaces the default label text with the dialog's description of
                // the chosen split.
                lblPayMethod.Text = payMethodForm.PayMethodText;
            }

            // Disposed on OK and Cancel alike; any needed values were already copied above.
            payMethodForm.Dispose();
        }

        /// <summary>
        /// Opens the cheque documents linked to the highlighted payment. A row without a Guid PayID
        /// does nothing.
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            // Each nested check guards one step: the PayID column exists, a row is current, its
            // cell is not null and holds a Guid; any failure leaves payDocID empty and the handler
            // does nothing.
            Guid payDocID = Guid.Empty;
            if (extendedGridEXView1.MainGridEX.RootTable.Columns[PayToPersonnelDocClass.Fields.PayID.ToString()] != null)
            {
                if (extendedGridEXView1.CurrentRow != null)
                {
                    if (extendedGridEXView1.CurrentRow.Cells[PayToPersonnelDocClass.Fields.PayID.ToString()].Value != null)
                    {
                        if (extendedGridEXView1.CurrentRow.Cells[PayToPersonnelDocClass.Fields.PayID.ToString()].Value is Guid)
                        {
                            payDocID = (Guid)(extendedGridEXView1.CurrentRow.Cells[PayToPersonnelDocClass.Fields.PayID.ToString()].Value);
                        }
                    }
                }
            }

            if (payDocID != Guid.Empty)
            {
                // Each returned row links the payment to a pay cheque id and a received cheque id,
                // read from the two columns below.
                DataTable allChequeIDs = PayToPersonnelDocClass.GetCheques(payDocID);

                // Nothing to show when the payment has no cheques.
                if (allChequeIDs == null) return;
                if (allChequeIDs.Rows.Count <= 0) return;

                ArrayList items = new ArrayList();
                // A row may hold a pay cheque, a received cheque, both or neither. Each non-empty
                // ID adds one item, so 2 rows with both give 4 items.
                for (int i = 0; i < allChequeIDs.Rows.Count; i++)
                {
                    // Both ids are reset for every row, so a DBNull or empty cell in one row never
                    // reuses the previous row's value.
                    Guid payChequeID = Guid.Empty;
                    Guid getChequeID = Guid.Empty;
                    if (allChequeIDs.Rows[i][PayToPersonnelDocClass.ConChequeAndPayToPersonnelFields.PayChequeID.ToString()] != null)
                        if (allChequeIDs.Rows[i][PayToPersonnelDocClass.ConChequeAndPayToPersonnelFields.PayChequeID.ToString()] is Guid)
                            if ((Guid)allChequeIDs.Rows[i][PayToPersonnelDocClass.ConChequeAndPayToPersonnelFields.PayChequeID.ToString()] != Guid.Empty)
                                payChequeID = (Guid)allChequeIDs.Rows[i][PayToPersonnelDocClass.ConChequeAndPayToPersonnelFields.PayChequeID.ToString()];

                    if (allChequeIDs.Rows[i][PayToPersonnelDocClass.ConChequeAndPayToPersonnelFields.GetChequeID.ToString()] != null)
                        if (allChequeIDs.Rows[i][PayToPersonnelDocClass.ConChequeAndPayToPersonnelFields.GetChequeID.ToString()] is Guid)
                            if ((Guid)allChequeIDs.Rows[i][PayToPersonnelDocClass.ConChequeAndPayToPersonnelFields.GetChequeID.ToString()] != Guid.Empty)
                                getChequeID = (Guid)allChequeIDs.Rows[i][PayToPersonnelDocClass.ConChequeAndPayToPersonnelFields.GetChequeID.ToString()];

                    if (payChequeID != Guid.Empty)
                    {
                        // The pay cheque id is tagged with PayChequeDocID so the list keeps it
                        // apart from received cheques tagged with GetChequeDocID.
                        TBL newRow = new TBL((Guid)allChequeIDs.Rows[i][PayToPersonnelDocClass.ConChequeAndPayToPersonnelFields.PayChequeID.ToString()]
                            , MoeinShowDetailsForm.ConFields.PayChequeDocID);
                        items.Add(newRow);
                    }
                    if (getChequeID != Guid.Empty)
                    {
                        TBL newRow = new TBL((Guid)allChequeIDs.Rows[i][PayToPersonnelDocClass.ConChequeAndPayToPersonnelFields.GetChequeID.ToString()]
                            , MoeinShowDetailsForm.ConFields.GetChequeDocID);
                        items.Add(newRow);
                    }
                }

                // The relation form is shown modally with all collected items and disposed once it
                // closes.
                MoeinShowRelationDocsForm showForm = new MoeinShowRelationDocsForm(items);
                showForm.ShowDialog();
                showForm.Dispose();
            }
        }

        /// <summary>
        /// Leaving the code box and pressing Enter both look the code up. Setting SelectedValue
        /// runs AfterSelectPersonnel through SelectedIndexChanged.
        /// </summary>
        private void nebPersonnelCode_Leave(object sender, EventArgs e)
        {
            // The code is converted to long and looked up, and whatever Guid comes back is
            // assigned to the combo without a check.
            Guid personnelID = PersonnelClass.GetPersonnelID((long)(nebPersonnelCode.Value));
            cmbPersonnel.SelectedValue = personnelID;
        }

        private void nebPersonnelCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') triggers the lookup; other keys are left to the box.
            if (e.KeyChar == '\r')
            {
                Guid personnelID = PersonnelClass.GetPersonnelID((long)(nebPersonnelCode.Value));
                cmbPersonnel.SelectedValue = personnelID;
            }
        }

        private void cmbPersonnel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every way of choosing an employee, whether from the list, by code or by restoring
            // after a refresh, arrives here.
            AfterSelectPersonnel();
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Shown modeless and not kept, so each click opens a new help window.
            PersonnelPaymentHelpForm form = new PersonnelPaymentHelpForm();
            form.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close raises FormClosing, which can still cancel it through the toolbar.
            Close();
        }

        /// <summary>
        /// The chosen split was made for the old amount, so any edit to the amount clears it and a
        /// new payment method must be picked.
        /// </summary>
        private void nebAmount_TextChanged(object sender, EventArgs e)
        {
            // Unlike SetMode, this leaves _bestankarGetOrPayDoc, _payChequeCollection and the
            // description as they are.
            lblPayMethod.Text = "نامشخص";
            _branchID = Guid.Empty;
            _cashID = Guid.Empty;
            _chequeIDs = null;
            _payByCash = 0;
            _payByBranch = 0;
            _payByCheque = 0;
        }

        /// <summary>
        /// Changing the end date recalculates the suggested amount, but only while an employee is
        /// selected.
        /// </summary>
        private void pccBirthday_DateChanged(object sender, EventArgs e)
        {
            if (cmbPersonnel.SelectedValue != null)
            {
                if (cmbPersonnel.SelectedValue is Guid)
                {
                    AfterSelectPersonnel();
                }
            }
        }

        #region UserDefinedMethods

        /// <summary>
        /// While false, AfterSelectPersonnel returns at once. This stops it running during
        /// rebinding and during its own updates.
        /// </summary>
        private bool _bRaiseEvents = true;

        protected override void OnClosed(EventArgs e)
        {
            if (_payToPersonnelFormInstance != null)
            {
                _payToPersonnelFormInstance.Dispose(true);
            }
            // Clearing the static reference lets the next Constructor call build a fresh form.
            _payToPersonnelFormInstance = null;

            base.OnClosed(e);
        }

        /// <summary>
        /// With no payment method chosen, mode None marks the form as having nothing pending.
        /// Otherwise the toolbar's exit handling decides, and closing is cancelled unless it allows
        /// exit.
        /// </summary>
        private void PayToPersonnelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_chequeIDs == null && _cashID == Guid.Empty && _branchID == Guid.Empty)
            {
                toolbar1.Mode = ToolbarMode.None;
            }

            // RaiseExitEvent gives the toolbar a chance to change AllowExit before it is read
            // again below.
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }

            // Cancel follows the toolbar's final decision, so the window stays open unless
            // AllowExit is true.
            e.Cancel = !toolbar1.AllowExit;
        }

        /// <summary>
        /// Remembers the selected employee, rebinds with events off, then restores the selection
        /// with events on. AfterSelectPersonnel then runs once for the restored employee.
        /// </summary>
        public void RefreshPersonnels()
        {
            // A null or non-Guid selection is remembered as Guid.Empty, which is then assigned
            // back after the rebind.
            Guid toGroupSelectedID = Guid.Empty;
            if (cmbPersonnel.SelectedValue != null)
            {
                if (cmbPersonnel.SelectedValue is Guid)
                {
                    toGroupSelectedID = (Guid)cmbPersonnel.SelectedValue;
                }
            }
            _bRaiseEvents = false;
            // The bound rows supply PersonnelID as the value and FullName as the text;
            // AfterSelectPersonnel also reads PersonnelCode from them when that column exists.
            cmbPersonnel.DataSource = PersonnelClass.GetAllPersonnel(true, false);
            cmbPersonnel.ValueMember = PersonnelClass.Fields.PersonnelID.ToString();
            cmbPersonnel.DisplayMember = PersonnelClass.Fields.FullName.ToString();
            // Clears the selection the new binding makes, so restoring the same ID still counts as
            // a change.
            cmbPersonnel.SelectedIndex = -1;
            _bRaiseEvents = true;
            cmbPersonnel.SelectedValue = toGroupSelectedID;
        }

        private bool AllowSave()
        {
            // Starts true; each missing required field sets it false and is marked by
            // CheckForcing, so both can be flagged in one pass.
            bool allForceFilled = true;

            // Both missing fields are marked before one shared warning is shown.
            if (cmbPersonnel.SelectedValue == null || cmbPersonnel.SelectedValue is Guid == false)
            {
                cmbPersonnel.CheckForcing();
                allForceFilled = false;
            }
            if (nebAmount.Value == 0)
            {
                nebAmount.CheckForcing();
                allForceFilled = false;
            }

            // Also tests the amount directly, so a zero amount alone is enough to show the shared
            // warning and stop.
            if (nebAmount.Value == 0 || !allForceFilled)
            {
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull,
                    MyMessageBoxIcon.Warning);
                return false;
            }

            // The split is checked only after the required fields pass, so the user fixes those
            // first.
            if (_branchID == Guid.Empty && _cashID == Guid.Empty && _chequeIDs == null)
            {
                MyMessageBox.Show("لطفا نحوه پرداخت را مشخص کنید", "نحوه پرداخت نامشخص", MyMessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears the description and every payment-method field, so a saved or refreshed form
        /// never reuses an earlier split.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // Mode is Edit after a refresh and Saved after an insert, and the Save button stays
            // enabled in both.
            toolbar1.Mode = toolbarMode;
            toolbar1.SaveButtonEnabled = true;

            txtDescription.Text = string.Empty;

            lblPayMethod.Text = "نامشخص";
            _branchID = Guid.Empty;
            _cashID = Guid.Empty;
            _chequeIDs = null;
            _bestankarGetOrPayDoc = null;
            _payChequeCollection = null;
            _payByCash = 0;
            _payByBranch = 0;
            _payByCheque = 0;
        }

        /// <summary>
        /// Fills the balance, the suggested amount and the code box for the selected employee.
        /// </summary>
        private void AfterSelectPersonnel()
        {
            if (_bRaiseEvents == false) return;

            // Kept false for the whole method, so the writes to the boxes and the combo below
            // cannot start a nested run.
            _bRaiseEvents = false;

            // Zeroed first so no values from the previous employee remain when nothing is
            // selected.
            nebPersonnelCode.Value = 0;
            nebAmount.Value = 0;
            nebReminderAccount.Value = 0;

            if (cmbPersonnel.SelectedValue is Guid)
            {
                // Loads this employee's earlier payments into the grid; the bottom-panel label is
                // passed in with the rows.
                PayToPersonnelDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers,
                    PayToPersonnelDocClass.GetAllPayDocs((Guid)(cmbPersonnel.SelectedValue)), true);

                long reminderAccount = 0;
                string accountState = string.Empty;
                // Overall balance. The box and the state label show this value, not the dated one
                // below.
                MoeinClass.GetReminderAccount(DBTables.Personnel, (Guid)(cmbPersonnel.SelectedValue), ref reminderAccount, ref accountState, true);
                nebReminderAccount.Value = reminderAccount;

                // Only a balance in the creditor state is suggested as the amount.
                if (accountState == "بستانکار")
                {
                    // Example: an overall balance of 2000000 in the creditor state puts 2000000 in
                    // the amount box; any other state leaves the 0 from the reset above.
                    nebAmount.Value = Convert.ToDecimal(reminderAccount);
                }

                lblPersonnelReminderState.Text = accountState;

                // Reuses reminderAccount for the balance from the first date up to pccToDate.
                MoeinClass.GetReminderAccountByDate(DBTables.Personnel, (Guid)(cmbPersonnel.SelectedValue), MoeinClass.GetFirstDate(),
                    pccToDate.CurrentDate, true, ref reminderAccount, ref accountState, false, false);

                // A dated balance of zero or less replaces the suggestion with its absolute value:
                // -1500000 gives 1500000. A positive dated balance keeps the earlier suggestion.
                if (reminderAccount <= 0)
                {
                    // Tracing both calls: an overall creditor balance of 2000000 with a dated
                    // balance of 500000 keeps 2000000, while a dated balance of 0 sets the amount
                    // to 0.
                    nebAmount.Value = Convert.ToDecimal(Math.Abs(reminderAccount));
                }
            }

            // The code is taken from the bound row; an item that is not a DataRowView, or a table
            // without PersonnelCode, leaves the code box at 0.
            if (cmbPersonnel.SelectedItem != null)
            {
                DataRowView drv = cmbPersonnel.SelectedItem as DataRowView;
                if (drv != null)
                {
                    if (drv.Row.Table.Columns[PersonnelClass.Fields.PersonnelCode.ToString()] != null)
                    {
                        object personnelCode = drv.Row[PersonnelClass.Fields.PersonnelCode.ToString()];
                        // A DBNull code passes this check, and its ToString writes an empty string
                        // into the box.
                        if (personnelCode != null)
                        {
                            // Sets Text from the bound row, so the code box matches an employee
                            // picked by name.
                            nebPersonnelCode.Text = personnelCode.ToString();
                        }
                    }
                }
            }

            // Events are turned back on only after every box has been written.
            _bRaiseEvents = true;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container before the base form disposes its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer wires these events: the toolbar's Save, Refresh, Exit and Help clicks, the
        /// amount's TextChanged, the pay-method button's Click, the code box's KeyPress and Leave,
        /// the combo's selection change, the date change, and form Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            label15 = new Label();
            txtDescription = new MyTextBoxUserControl();
            nebAmount = new MyNumberEditBoxUserControl();
            label2 = new Label();
            lblNotPermissionForUsers = new Label();
            btnPayMethod = new MyJanusButtonUserControl();
            lblPayMethod = new Label();
            label31 = new Label();
            lblPersonnelReminderState = new Label();
            label30 = new Label();
            nebPersonnelCode = new MyNumberEditBoxUserControl();
            cmbPersonnel = new MyComboBoxUserControl();
            label29 = new Label();
            nebReminderAccount = new MyNumberEditBoxUserControl();
            label1 = new Label();
            label3 = new Label();
            pccToDate = new PersianCalendarCombo();
            pnlControls.SuspendLayout();
            pnlBottom.SuspendLayout();
            pnlTop.SuspendLayout();
            SuspendLayout();
            // 
            // toolbar1
            // 
            toolbar1.CancelButtonVisible = true;
            toolbar1.DeleteButtonVisible = true;
            toolbar1.EditButtonVisible = true;
            toolbar1.ExitButtonVisible = true;
            toolbar1.FullScreenButtonVisible = true;
            toolbar1.HelpButtonVisible = true;
            toolbar1.NewButtonVisible = true;
            toolbar1.PrintButtonVisible = true;
            toolbar1.RefreshButtonVisible = true;
            toolbar1.SaveButtonVisible = true;
            toolbar1.ShortCutButtonVisible = true;
            toolbar1.Size = new Size(597, 31);
            toolbar1.SaveButtonClick += new SaveEventHandler(toolbar1_SaveButtonClick);
            toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(toolbar1_RefreshButtonClick);
            toolbar1.ExitButtonClick += new ExitEventHandler(toolbar1_ExitButtonClick);
            toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            extendedGridEXView1.ShowCommandBar = true;
            extendedGridEXView1.Size = new Size(597, 116);
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(pccToDate);
            pnlControls.Controls.Add(label3);
            pnlControls.Controls.Add(label1);
            pnlControls.Controls.Add(nebReminderAccount);
            pnlControls.Controls.Add(label31);
            pnlControls.Controls.Add(lblPersonnelReminderState);
            pnlControls.Controls.Add(label30);
            pnlControls.Controls.Add(nebPersonnelCode);
            pnlControls.Controls.Add(cmbPersonnel);
            pnlControls.Controls.Add(label29);
            pnlControls.Controls.Add(lblPayMethod);
            pnlControls.Controls.Add(btnPayMethod);
            pnlControls.Controls.Add(label15);
            pnlControls.Controls.Add(txtDescription);
            pnlControls.Controls.Add(nebAmount);
            pnlControls.Controls.Add(label2);
            pnlControls.Location = new Point(43, 3);
            pnlControls.Size = new Size(554, 241);
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(lblNotPermissionForUsers);
            pnlBottom.Location = new Point(0, 282);
            pnlBottom.Size = new Size(597, 116);
            pnlBottom.Controls.SetChildIndex(lblNotPermissionForUsers, 0);
            pnlBottom.Controls.SetChildIndex(extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            pnlTop.Location = new Point(0, 31);
            pnlTop.Size = new Size(597, 248);
            // 
            // splitter
            // 
            splitter.Location = new Point(0, 279);
            splitter.Size = new Size(597, 3);
            // 
            // lblWall
            // 
            lblWall.Location = new Point(3, 54);
            lblWall.Size = new Size(554, 40);
            // 
            // label15
            // 
            label15.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label15.AutoSize = true;
            label15.Location = new Point(454, 161);
            label15.Name = "label15";
            label15.Size = new Size(51, 13);
            label15.TabIndex = 41;
            label15.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtDescription.IsForce = false;
            txtDescription.Location = new Point(233, 156);
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.Property = null;
            txtDescription.ScrollBars = ScrollBars.Vertical;
            txtDescription.Size = new Size(215, 51);
            txtDescription.TabIndex = 4;
            // 
            // nebAmount
            // 
            nebAmount.AllowDot = false;
            nebAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nebAmount.IsForce = true;
            nebAmount.IsNumber = false;
            nebAmount.IsPhone = false;
            nebAmount.Location = new Point(298, 127);
            nebAmount.MaxLength = 30;
            nebAmount.Name = "nebAmount";
            nebAmount.Property = null;
            nebAmount.RaiseEvent = true;
            nebAmount.RightToLeft = RightToLeft.Yes;
            nebAmount.Size = new Size(150, 21);
            nebAmount.TabIndex = 3;
            nebAmount.Text = "0";
            nebAmount.TextAlign = HorizontalAlignment.Right;
            nebAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebAmount.TextChanged += new EventHandler(nebAmount_TextChanged);
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(454, 134);
            label2.Name = "label2";
            label2.Size = new Size(89, 13);
            label2.TabIndex = 36;
            label2.Text = "مبلغ قابل پرداخت:";
            // 
            // lblNotPermissionForUsers
            // 
            lblNotPermissionForUsers.BackColor = Color.White;
            lblNotPermissionForUsers.Dock = DockStyle.Fill;
            lblNotPermissionForUsers.Location = new Point(0, 0);
            lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            lblNotPermissionForUsers.Size = new Size(597, 116);
            lblNotPermissionForUsers.TabIndex = 12;
            lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد هزینه را ندارید";
            lblNotPermissionForUsers.TextAlign = ContentAlignment.MiddleCenter;
            lblNotPermissionForUsers.Visible = false;
            // 
            // btnPayMethod
            // 
            btnPayMethod.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPayMethod.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnPayMethod.ImageSize = new Size(24, 24);
            btnPayMethod.Location = new Point(26, 16);
            btnPayMethod.Name = "btnPayMethod";
            btnPayMethod.Size = new Size(131, 30);
            btnPayMethod.TabIndex = 5;
            btnPayMethod.Text = "نحوه پرداخت";
            btnPayMethod.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnPayMethod.Click += new EventHandler(btnPayMethod_Click);
            // 
            // lblPayMethod
            // 
            lblPayMethod.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblPayMethod.Location = new Point(3, 51);
            lblPayMethod.Name = "lblPayMethod";
            lblPayMethod.Size = new Size(157, 100);
            lblPayMethod.TabIndex = 49;
            lblPayMethod.Text = "نامشخص";
            // 
            // label31
            // 
            label31.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label31.AutoSize = true;
            label31.Location = new Point(454, 48);
            label31.Name = "label31";
            label31.Size = new Size(24, 13);
            label31.TabIndex = 100;
            label31.Text = "نام:";
            // 
            // lblPersonnelReminderState
            // 
            lblPersonnelReminderState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblPersonnelReminderState.Location = new Point(201, 77);
            lblPersonnelReminderState.Name = "lblPersonnelReminderState";
            lblPersonnelReminderState.Size = new Size(87, 15);
            lblPersonnelReminderState.TabIndex = 99;
            lblPersonnelReminderState.Text = "---";
            // 
            // label30
            // 
            label30.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label30.AutoSize = true;
            label30.Location = new Point(454, 84);
            label30.Name = "label30";
            label30.Size = new Size(68, 13);
            label30.TabIndex = 98;
            label30.Text = "مانده حساب:";
            // 
            // nebPersonnelCode
            // 
            nebPersonnelCode.AllowDot = false;
            nebPersonnelCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nebPersonnelCode.IsForce = false;
            nebPersonnelCode.IsNumber = true;
            nebPersonnelCode.IsPhone = false;
            nebPersonnelCode.Location = new Point(376, 16);
            nebPersonnelCode.MaxLength = 30;
            nebPersonnelCode.Name = "nebPersonnelCode";
            nebPersonnelCode.Property = null;
            nebPersonnelCode.RaiseEvent = true;
            nebPersonnelCode.RightToLeft = RightToLeft.Yes;
            nebPersonnelCode.Size = new Size(72, 21);
            nebPersonnelCode.TabIndex = 0;
            nebPersonnelCode.Text = "0";
            nebPersonnelCode.TextAlign = HorizontalAlignment.Right;
            nebPersonnelCode.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebPersonnelCode.KeyPress += new KeyPressEventHandler(nebPersonnelCode_KeyPress);
            nebPersonnelCode.Leave += new EventHandler(nebPersonnelCode_Leave);
            // 
            // cmbPersonnel
            // 
            cmbPersonnel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbPersonnel.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbPersonnel.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbPersonnel.FormattingEnabled = true;
            cmbPersonnel.IsForce = false;
            cmbPersonnel.Location = new Point(233, 45);
            cmbPersonnel.Name = "cmbPersonnel";
            cmbPersonnel.Property = null;
            cmbPersonnel.Size = new Size(215, 21);
            cmbPersonnel.TabIndex = 1;
            cmbPersonnel.SelectedIndexChanged += new EventHandler(cmbPersonnel_SelectedIndexChanged);
            // 
            // label29
            // 
            label29.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label29.AutoSize = true;
            label29.Location = new Point(454, 18);
            label29.Name = "label29";
            label29.Size = new Size(22, 13);
            label29.TabIndex = 95;
            label29.Text = "کد:";
            // 
            // nebReminderAccount
            // 
            nebReminderAccount.AllowDot = false;
            nebReminderAccount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nebReminderAccount.BackColor = Color.FromArgb(255, 255, 128);
            nebReminderAccount.ForeColor = Color.Black;
            nebReminderAccount.IsForce = false;
            nebReminderAccount.IsNumber = false;
            nebReminderAccount.IsPhone = false;
            nebReminderAccount.Location = new Point(298, 74);
            nebReminderAccount.MaxLength = 30;
            nebReminderAccount.Name = "nebReminderAccount";
            nebReminderAccount.Property = null;
            nebReminderAccount.RaiseEvent = true;
            nebReminderAccount.ReadOnly = true;
            nebReminderAccount.RightToLeft = RightToLeft.Yes;
            nebReminderAccount.Size = new Size(150, 21);
            nebReminderAccount.TabIndex = 2;
            nebReminderAccount.Text = "0";
            nebReminderAccount.TextAlign = HorizontalAlignment.Right;
            nebReminderAccount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(454, 222);
            label1.Name = "label1";
            label1.Size = new Size(95, 13);
            label1.TabIndex = 102;
            label1.Text = "پرداخت های قبلی:";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(454, 107);
            label3.Name = "label3";
            label3.Size = new Size(41, 13);
            label3.TabIndex = 104;
            label3.Text = "تا تاریخ:";
            // 
            // pccToDate
            // 
            pccToDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pccToDate.CurrentDate = new DateTime(2012, 12, 15, 16, 16, 44, 0);
            pccToDate.FormDayColor = Color.Empty;
            pccToDate.FormWeekColor = Color.Empty;
            pccToDate.Location = new Point(298, 101);
            pccToDate.MaximumSize = new Size(873, 20);
            pccToDate.MinimumSize = new Size(130, 20);
            pccToDate.Name = "pccToDate";
            pccToDate.Property = null;
            pccToDate.Size = new Size(150, 20);
            pccToDate.TabIndex = 105;
            pccToDate.DateChanged += new DateChangedEventHandler(pccBirthday_DateChanged);
            // 
            // PayToPersonnelForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(597, 398);
            Name = "PayToPersonnelForm";
            Text = "پرداخت حقوق پرسنل";
            FormClosing += new FormClosingEventHandler(PayToPersonnelForm_FormClosing);
            Load += new EventHandler(PayToPersonnelForm_Load);
            pnlControls.ResumeLayout(false);
            pnlControls.PerformLayout();
            pnlBottom.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
