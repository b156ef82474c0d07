/*
 * Lets the user pick a courier, see that courier's earlier payment documents and account balance,
 * choose how to pay, and save a payment document that cannot be edited or deleted afterwards. Load
 * sets the date and raises the toolbar refresh, which reloads the courier list and clears any
 * chosen payment method. Choosing a courier, by the combo box or by typing a code, runs
 * AfterSelectCourier, which fills the grid and balances and suggests an amount. The payment method
 * picked in PayMethodForm is kept in private fields until Save passes them to
 * PayToCourierDocClass.Insert. A static field keeps at most one open instance.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ValvoTo.Classes.Courier;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.Forms.Moein;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Courier
{
    /// <summary>
    /// فرم مربوط به پرداخت حقوق پیک
    /// </summary>
    public partial class PayToCourierForm : BaseInfoForInheritForm
    {
        #region Variables

        /// <summary>
        /// Holds the one open form; set by Constructor and set back to null in OnClosed so the next
        /// call builds a new form.
        /// </summary>
        private static PayToCourierForm _payToCourierFormInstance;

        /// <summary>
        /// Cash and branch chosen in PayMethodForm; Guid.Empty means not chosen. AllowSave and
        /// FormClosing treat both being empty, with _chequeIDs null, as "no payment method".
        /// </summary>
        private Guid _cashID = Guid.Empty;
        private Guid _branchID = Guid.Empty;

        /// <summary>
        /// Cheques chosen in PayMethodForm; null means none. This field and the two below are
        /// passed back into PayMethodForm and on to Insert.
        /// </summary>
        private System.Data.DataTable _chequeIDs;
        private System.Data.DataTable _bestankarGetOrPayDoc;
        private Classes.Cheque.PayChequeCollection _payChequeCollection;
        /// <summary>
        /// While false, AfterSelectCourier returns at once. This stops the combo's
        /// SelectedIndexChanged from reloading data during rebinding in RefreshCouriers and during
        /// AfterSelectCourier itself.
        /// </summary>
        private bool _bRaiseEvents = true;

        /// <summary>
        /// Portions of the amount paid by cash, branch and cheque, as returned by PayMethodForm;
        /// set back to 0 by SetMode and whenever the amount text changes.
        /// </summary>
        private long _payByCash;
        private long _payByBranch;
        private long _payByCheque;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public PayToCourierForm()
        {
            // The toolbar settings below must come after InitializeComponent, because the designer
            // code sets every toolbar button visible and would otherwise override them.
            InitializeComponent();

            // این دکمه همیشه نباید نمایش داده شود
            toolbar1.PrintButtonVisible = false;

            // مخفی کردن دکمه های ویرایش، حذف، جدید و انصراف در فرم
            toolbar1.EditButtonVisible = false;
            toolbar1.DeleteButtonVisible = false;
            toolbar1.NewButtonVisible = false;
            toolbar1.CancelButtonVisible = false;

            // اضافه نمودن رایدادهای مورد نیاز
            extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
        }

        /// <summary>
        /// Single Ton سازنده
        /// </summary>
        /// <returns></returns>
        public static PayToCourierForm Constructor()
        {
            // Does not show the form: a new instance is only created, and an existing one is only
            // activated, so showing it is left to the caller.
            if (_payToCourierFormInstance == null)
                _payToCourierFormInstance = new PayToCourierForm();
            else
                _payToCourierFormInstance.Activate();
            return _payToCourierFormInstance;
        }

        #endregion Constructors

        #region Events

        #region FormEvents

        /// <summary>
        /// بارگذاری فرم
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PayToCourierForm_Load(object sender, EventArgs e)
        {

            pccToDate.CurrentDate = System.DateTime.Now;
            // Loads the data through the toolbar's refresh event, which the designer wires to
            // toolbar1_RefreshButtonClick, so the first load and the Refresh button take the same
            // path.
            toolbar1.RaiseRefreshEvent();
        }

        #endregion FormEvents

        #region Toolbar1Events

        /// <summary>
        /// رفرش کردن فرم
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            RefreshCouriers();
            // Runs after RefreshCouriers, so any balance-based amount set when the courier is
            // reselected remains, but the description and chosen payment method are cleared.
            SetMode(ToolbarMode.Edit);
        }

        /// <summary>
        /// ذخیره کردن سند پرداخت
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            if (AllowSave())
            {
                MethodReturn methodReturn = new MethodReturn();

                // Answering No returns before anything is written.
                if (MyMessageBox.Show("بعد از ذخیره سند پرداخت امکان ویرایش یا حذف آن دیگر وجود ندارد، آیا از ذخیره سند اطمینان دارید؟", "ذخیره سند", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    return;

                // AllowSave has already made sure SelectedValue is a Guid; the decimal amount is
                // cast to long, and the control has AllowDot false.
                methodReturn = PayToCourierDocClass.Insert((Guid)cmbCourier.SelectedValue, (long)nebAmount.Value, _cashID, _branchID, _payByCash, _payByBranch, _payByCheque, txtDescription.Text, cmbCourier.Text, _chequeIDs, _bestankarGetOrPayDoc, _payChequeCollection);

                if (methodReturn.WorkProperly)
                {
                    // The refresh reselects the same courier, which runs AfterSelectCourier and
                    // reloads the grid, so the new document should now be among its rows.
                    toolbar1.RaiseRefreshEvent();
                    // Any exception during the search, such as a missing PayID column or a cell
                    // that is not a Guid, is ignored, so the form still reaches SetMode(Saved).
                    try
                    {
                        for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            // Moves the grid to the first row whose PayID equals the ID Insert
                            // reports for the new document.
                            if ((Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[PayToCourierDocClass.Fields.PayID.ToString()].Value == methodReturn.InsertedRowID)
                            {
                                extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // SetMode clears the payment-method fields again, so the next payment must
                    // pick its method afresh.
                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    if (!string.IsNullOrEmpty(methodReturn.Message))
                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        #endregion Toolbar1Events

        #region Controlsevents

        /// <summary>
        /// کنترل کردن نحوه پرداخت
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPayMethod_Click(object sender, EventArgs e)
        {
            // The dialog needs a courier ID, so nothing happens until a courier is selected.
            if (cmbCourier.SelectedValue == null || !(cmbCourier.SelectedValue is Guid)) return;

            string description = "بابت (پرداخت حقوق) به پیک (" + cmbCourier.Text + ")";
            // Current branch, cheque list, split amounts, cheque collection and
            // _bestankarGetOrPayDoc are passed in, so reopening the dialog starts from the earlier
            // choice.
            PayMethodForm payMethodForm = new PayMethodForm(_branchID, _chequeIDs, _payByCash, _payByBranch, 0, (long)nebAmount.Value, UserControls.Cheque.PayChequeUserControl.CalledBy.Courier, Guid.Empty, description, Guid.Empty, (Guid)cmbCourier.SelectedValue, Guid.Empty, _payChequeCollection, _bestankarGetOrPayDoc);

            // Only OK copies the dialog's results; Cancel leaves the earlier choice unchanged.
            if (payMethodForm.ShowDialog() == DialogResult.OK)
            {
                _cashID = payMethodForm.CashID;
                _branchID = payMethodForm.BranchID;
                _chequeIDs = payMethodForm.ChequeIDs;
                _payChequeCollection = payMethodForm.PayCheques;
                _bestankarGetOrPayDoc = payMethodForm.BestankarGetOrPayDoc;

                _payByCash = payMethodForm.PayByCash;
                _payByBranch = payMethodForm.PayByBranch;
                _payByCheque = payMethodForm.PayByCheque;

                lblPayMethod.Text = payMethodForm.PayMethodText;
            }
            // ShowDialog does not dispose the form, so it is disposed here after its properties
            // have been read.
            payMethodForm.Dispose();
        }

        /// <summary>
        /// کلیک کردن روی لینک
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainGridEX_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // Stays Guid.Empty unless the grid has a PayID column and the current row's PayID cell
            // holds a Guid; in that case nothing is shown.
            Guid payID = Guid.Empty;

            if (extendedGridEXView1.MainGridEX.RootTable.Columns[PayToCourierDocClass.Fields.PayID.ToString()] != null && extendedGridEXView1.CurrentRow != null)
            {
                if (extendedGridEXView1.CurrentRow.Cells[PayToCourierDocClass.Fields.PayID.ToString()].Value != null)
                {
                    if (extendedGridEXView1.CurrentRow.Cells[PayToCourierDocClass.Fields.PayID.ToString()].Value is Guid)
                        payID = (Guid)extendedGridEXView1.CurrentRow.Cells[PayToCourierDocClass.Fields.PayID.ToString()].Value;
                }
            }

            if (payID != Guid.Empty)
            {
                System.Data.DataTable chequeDt = PayToCourierDocClass.GetCheques(payID);

                // A payment with no linked cheques opens no window.
                if (chequeDt == null || chequeDt.Rows.Count == 0)
                    return;

                // Each cheque row adds up to two entries, one for a paid cheque and one for a
                // received cheque. For example, a row with both IDs set adds two entries, and a
                // row with both empty adds none.
                ArrayList tempArray = new ArrayList();
                for (int i = 0; i < chequeDt.Rows.Count; i++)
                {
                    Guid payChequeID = Guid.Empty;
                    Guid getChequeID = Guid.Empty;

                    if (chequeDt.Rows[i][PayToCourierDocClass.ConChequeAndPayToCourierFields.PayChequeID.ToString()] != null)
                    {
                        if (chequeDt.Rows[i][PayToCourierDocClass.ConChequeAndPayToCourierFields.PayChequeID.ToString()] is Guid)
                        {
                            if ((Guid)chequeDt.Rows[i][PayToCourierDocClass.ConChequeAndPayToCourierFields.PayChequeID.ToString()] != Guid.Empty)
                                payChequeID = (Guid)chequeDt.Rows[i][PayToCourierDocClass.ConChequeAndPayToCourierFields.PayChequeID.ToString()];
                        }
                    }
                    if (chequeDt.Rows[i][PayToCourierDocClass.ConChequeAndPayToCourierFields.GetChequeID.ToString()] != null)
                    {
                        if (chequeDt.Rows[i][PayToCourierDocClass.ConChequeAndPayToCourierFields.GetChequeID.ToString()] is Guid)
                        {
                            if ((Guid)chequeDt.Rows[i][PayToCourierDocClass.ConChequeAndPayToCourierFields.GetChequeID.ToString()] != Guid.Empty)
                                getChequeID = (Guid)chequeDt.Rows[i][PayToCourierDocClass.ConChequeAndPayToCourierFields.GetChequeID.ToString()];
                        }
                    }

                    if (payChequeID != Guid.Empty)
                    {
                        // Each entry pairs the cheque ID with the MoeinShowDetailsForm field that
                        // says which kind of cheque document it is.
                        TBL payChequeTBL = new TBL((Guid)chequeDt.Rows[i][PayToCourierDocClass.ConChequeAndPayToCourierFields.PayChequeID.ToString()], MoeinShowDetailsForm.ConFields.PayChequeDocID);
                        tempArray.Add(payChequeTBL);
                    }
                    if (getChequeID != Guid.Empty)
                    {
                        TBL getChequeTbl = new TBL((Guid)chequeDt.Rows[i][PayToCourierDocClass.ConChequeAndPayToCourierFields.GetChequeID.ToString()], MoeinShowDetailsForm.ConFields.GetChequeDocID);
                        tempArray.Add(getChequeTbl);
                    }
                }

                // Shows the related cheque documents modally and disposes the window once it
                // closes.
                MoeinShowRelationDocsForm moeinShow = new MoeinShowRelationDocsForm(tempArray);
                moeinShow.ShowDialog();
                moeinShow.Dispose();
            }
        }

        /// <summary>
        /// ترک کردن کد پیک
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nebCourierCode_Leave(object sender, EventArgs e)
        {
            // Selecting by ID fires the combo's SelectedIndexChanged, which loads the courier's
            // data through AfterSelectCourier.
            Guid courierID = CourierClass.GetCourierID((long)nebCourierCode.Value);
            cmbCourier.SelectedValue = courierID;
        }

        /// <summary>
        /// از کیبرد استفاده کردن
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nebCourierCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the code box does the same lookup as leaving it.
            if (e.KeyChar == (char)Keys.Return)
            {
                Guid courierID = CourierClass.GetCourierID((long)nebCourierCode.Value);
                cmbCourier.SelectedValue = courierID;
            }
        }

        /// <summary>
        /// زمانی که آیتم مورد نظر تغییر می کند
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCourier_SelectedIndexChanged(object sender, EventArgs e)
        {
            // AfterSelectCourier returns at once while _bRaiseEvents is false.
            AfterSelectCourier();
        }

        /// <summary>
        /// نمایش فرم راهنمای پرداخت حقوق به پیک ها
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Opens without a modal wait, creating a new help window on each click.
            CourierPaymentHelpForm courierPaymentHelpForm = new CourierPaymentHelpForm();
            courierPaymentHelpForm.Show();
        }

        /// <summary>
        /// زمانی که دکمه خروج زده شد
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close goes through PayToCourierForm_FormClosing, which can cancel it.
            Close();
        }

        /// <summary>
        /// تغییر یافتن تاریخ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pccToDate_DateChanged(object sender, EventArgs e)
        {
            // The dated balance in AfterSelectCourier depends on this date, so the amount is
            // recomputed, but only when a courier is selected.
            if (cmbCourier.SelectedValue != null && cmbCourier.SelectedValue is Guid)
            {
                AfterSelectCourier();
            }
        }

        /// <summary>
        /// تغییر یافتن مبلغ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nebAmount_TextChanged(object sender, EventArgs e)
        {
            // A new amount no longer matches the split chosen in PayMethodForm, so the method is
            // cleared and must be chosen again before AllowSave passes.
            lblPayMethod.Text = "نامشخص";

            _branchID = Guid.Empty;
            _cashID = Guid.Empty;
            _chequeIDs = null;

            _payByCash = 0;
            _payByBranch = 0;
            _payByCheque = 0;
        }

        /// <summary>
        /// بسته شدن فرم
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PayToCourierForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no payment method chosen, the toolbar mode is set to None before its AllowExit
            // is read.
            if (_chequeIDs == null && _cashID == Guid.Empty && _branchID == Guid.Empty)
                toolbar1.Mode = ToolbarMode.None;

            // When the toolbar does not yet allow exit, it gets the close reason, and the closing
            // is cancelled if exit is still not allowed afterwards.
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);

            e.Cancel = !toolbar1.AllowExit;
        }

        #endregion Controlsevents

        #endregion Events

        #region Methods

        /// <summary>
        /// مقدار دهی مجدد پیک ها
        /// </summary>
        public void RefreshCouriers()
        {
            // Keeps the selected courier across rebinding. Events stay off while the list is
            // replaced and cleared. Restoring the value afterwards fires SelectedIndexChanged with
            // events on, so the grid and balances reload for the same courier. If none was
            // selected, Guid.Empty is assigned.
            Guid currentCourierID = Guid.Empty;

            if (cmbCourier.SelectedValue != null && cmbCourier.SelectedValue is Guid)
                currentCourierID = (Guid)cmbCourier.SelectedValue;

            _bRaiseEvents = false;
            cmbCourier.DataSource = CourierClass.GetAllCourier(true);
            cmbCourier.ValueMember = CourierClass.Fields.CourierID.ToString();
            cmbCourier.DisplayMember = CourierClass.Fields.FullName.ToString();
            cmbCourier.SelectedIndex = -1;
            _bRaiseEvents = true;

            cmbCourier.SelectedValue = currentCourierID;
        }

        #region کنترل کردن ذخیره

        /// <summary>
        /// تست اصلی برای ذخیره سند پرداخت
        /// </summary>
        /// <returns></returns>
        private bool AllowSave()
        {
            // Every empty required control gets CheckForcing before the single warning is shown,
            // so a missing courier and a zero amount are both marked at once.
            bool bOk = true;
            if (cmbCourier.SelectedValue == null || !(cmbCourier.SelectedValue is Guid))
            {
                cmbCourier.CheckForcing();
                bOk = false;
            }
            if (nebAmount.Value == 0)
            {
                nebAmount.CheckForcing();
                bOk = false;
            }

            if (nebAmount.Value == 0 || !bOk)
            {
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return false;
            }

            // At least one of branch, cash or cheque list must come from PayMethodForm.
            if (_branchID == Guid.Empty && _cashID == Guid.Empty && _chequeIDs == null)
            {
                MyMessageBox.Show("لطفا نحوه پرداخت را مشخص کنید", "نحوه پرداخت نامشخص", MyMessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// تعیین کردن حالت ابزار
        /// </summary>
        /// <param name="toolbarMode"></param>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // Every mode change also clears the description and all payment-method state, both
            // after refresh (Edit) and after save (Saved).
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

        #endregion کنترل کردن ذخیره

        #region کنترل کردن بعد از انتخاب یک پیک

        /// <summary>
        /// کنترل کردن بعد از انتخاب یک پیک
        /// </summary>
        private void AfterSelectCourier()
        {
            // The flag is cleared for the whole method and restored at its end, so control changes
            // made here cannot start a nested call.
            if (!_bRaiseEvents)
                return;

            _bRaiseEvents = false;

            // Zeroed first, so a selection that is not a Guid leaves code, amount and balance at
            // 0.
            nebCourierCode.Value = 0;
            nebAmount.Value = 0;
            nebReminderAccount.Value = 0;

            if (cmbCourier.SelectedValue != null && cmbCourier.SelectedValue is Guid)
            {
                // Set the courierPayList to Grid
                PayToCourierDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, PayToCourierDocClass.GetAllPayDocs((Guid)cmbCourier.SelectedValue), true);

                // Calc the courier account reminder
                long accountAmount = 0;
                string accountRmindreState = string.Empty;
                // Fills the balance amount and its state text through the ref arguments.
                MoeinClass.GetReminderAccount(DBTables.Courier, (Guid)cmbCourier.SelectedValue, ref accountAmount, ref accountRmindreState, true);

                nebReminderAccount.Value = accountAmount;
                // The amount is prefilled with the balance only when the state text is "بستانکار"
                // (creditor).
                if (accountRmindreState == "بستانکار")
                    nebAmount.Value = accountAmount;
                lblCourierReminderState.Text = accountRmindreState;

                // Reuses accountAmount for the balance from MoeinClass.GetFirstDate to the chosen
                // date; only a negative result changes the amount. For example, a first balance of
                // 200000 creditor sets the amount to 200000, and a dated result of -150000 then
                // replaces it with 150000. A result of 0 or more keeps 200000.
                MoeinClass.GetReminderAccountByDate(DBTables.Courier, (Guid)cmbCourier.SelectedValue, MoeinClass.GetFirstDate(), pccToDate.CurrentDate, true, ref accountAmount, ref accountRmindreState, false, false);
                if (accountAmount < 0)
                    nebAmount.Value = Math.Abs(accountAmount);
            }

            // Writes the selected row's CourierCode into the code box when the item is a
            // DataRowView that has that column.
            if (cmbCourier.SelectedItem != null)
            {
                System.Data.DataRowView dataRowView = cmbCourier.SelectedItem as System.Data.DataRowView;
                if (dataRowView != null)
                {
                    if (dataRowView.Row.Table.Columns[CourierClass.Fields.CourierCode.ToString()] != null)
                    {
                        object courierCode = dataRowView.Row[CourierClass.Fields.CourierCode.ToString()];
                        if (courierCode != null)
                        {
                            nebCourierCode.Text = courierCode.ToString();
                        }
                    }
                }
            }
            _bRaiseEvents = true;
        }

        #endregion کنترل کردن بعد از انتخاب یک پیک
        #endregion Methods

        #region Overrides

        /// <summary>
        /// بستن فرم
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // Disposes the instance and clears the static field, so the next Constructor call
            // creates a fresh form instead of activating a closed one.
            if (_payToCourierFormInstance != null)
                _payToCourierFormInstance.Dispose(true);

            _payToCourierFormInstance = null;

            base.OnClosed(e);
        }
        #endregion Overrides

    }
}
