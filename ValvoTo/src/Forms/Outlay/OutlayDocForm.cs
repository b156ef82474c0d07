/*
 * Records expense (outlay) documents. The user picks an expense type, amount, date and
 * description, and a payment method from a separate dialog, then saves. Saved documents are listed
 * in a grid, where they can be deleted, printed or opened to see linked cheque documents. The
 * payment choice lives in private fields that btnPayMethod_Click fills and that a change to the
 * amount or a clearing SetMode resets, so payment must be chosen after the amount is final.
 * Toolbar events drive the flow: Refresh reloads the combo and grid, New opens the input panel,
 * and Save validates, confirms, inserts, optionally prints and reselects the new row. A static
 * field holds the instance handed out by Constructor until OnClosed disposes and clears it.
 */
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Moein;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Outlay
{
    /// <summary>
    /// فرم ثبت سند هزینه
    /// </summary>
    public class OutlayDocForm : ValvoTo.Forms.Global.BaseInfoForInheritForm
    {
        #region Field
        /// <summary>
        /// Shared instance returned by Constructor; null until the first call and set back to null
        /// in OnClosed.
        /// </summary>
        private static OutlayDocForm _outlayDocFormInstance;

        #region Help
        /// <summary>
        /// Payment state copied from PayMethodForm on OK and passed unchanged to
        /// OutlayDocClass.Insert. nebAmount_TextChanged and a clearing SetMode reset these fields
        /// to null or empty.
        /// </summary>
        private DataTable _chequeIDs;
        private DataTable _bestankarGetOrPayDoc;
        private Classes.Cheque.PayChequeCollection _payChequeCollection;
        private Guid _cashID = Guid.Empty;
        /// <summary>
        /// Filled from PayMethodForm.SupplierID; unlike the other payment fields it is reset only
        /// by SetMode, not by an amount change.
        /// </summary>
        private Guid _chequeCSID;
        private Guid _branchID = Guid.Empty;
        /// <summary>
        /// Portions reported by PayMethodForm; they start at zero and go back to zero with the rest
        /// of the payment state.
        /// </summary>
        private long _payByCash = 0;
        private long _payByBranch = 0;
        private long _payByCheque = 0;
        #endregion

        #region Controls
        /// <summary>
        /// Designer container that owns errorProvider1; Dispose releases it.
        /// </summary>
        private IContainer components;
        private Label label15;
        private ValvoTo.UserControls.Engin.MyTextBoxUserControl txtDescription;
        private PersianCalendarCombo pccDate;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebAmount;
        private Label label11;
        private Label label2;
        private Label label8;
        private Label lblNotPermissionForUsers;
        private ErrorProvider errorProvider1;
        private Label lblPayMethod;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnPayMethod;
        private Janus.Windows.EditControls.UIButton btnEditTarafHesab;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbReventOutlays;
        #endregion

        #endregion

        #region Constractor
        /// <summary>
        /// سازنده فرم هزینه نقدی
        /// </summary>
        public OutlayDocForm()
        {
            InitializeComponent();

            // Edit stays hidden because Save warns that an outlay document can't be edited after
            // saving.
            toolbar1.EditButtonVisible = false;
            toolbar1.DeleteButtonVisible = true;

            // The grid belongs to the base form, so its link-click handler is attached here rather
            // than in InitializeComponent.
            extendedGridEXView1.MainGridEX.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(MainGridEX_LinkClicked);
        } 
        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// سازنده استاتیک برای این فرم برای اینکه فقط یک نمونه از فرم ایجاد شود
        /// </summary>
        /// <returns>نمونه ایجاد شده از فرم</returns>
        public static OutlayDocForm Constructor()
        {
            // The first call creates the form; later calls only bring the existing one forward,
            // and the caller is left to show it.
            if (_outlayDocFormInstance == null)
                _outlayDocFormInstance = new OutlayDocForm();
            else
                _outlayDocFormInstance.Activate();

            return _outlayDocFormInstance;
        } 
        #endregion

        #region Private

        #region On event Toolbar

        private void OutlayDocForm_Load(object sender, EventArgs e)
        {
            // Loading goes through the toolbar's refresh event, so the first display takes the
            // same path as the Refresh button.
            toolbar1.RaiseRefreshEvent();
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // The combo is rebound before the grid. SetMode(None) then clears the inputs and locks
            // the panel.
            RefreshRevenueOutlay();
            Classes.Outlay.OutlayDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, Classes.Outlay.OutlayDocClass.GetAllOutlayDocs(), true);
            SetMode(ToolbarMode.None);
        }

        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // Acts only on a real data row of a populated grid; with no current record the click
            // does nothing.
            if (extendedGridEXView1.MainGridEX.RootTable != null && extendedGridEXView1.MainGridEX.CurrentRow != null && extendedGridEXView1.MainGridEX.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Outlay.OutlayDocClass.Fields.OutlayDocID.ToString()] != null)
                {
                    if (MyMessageBoxNamespace.MyMessageBox.Show(Classes.Global.ValvoToUtilityClass.GetDeleteMessage("سند هزینه"), "حذف سند هزینه", MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    // The cell is cast straight to Guid; an empty id skips the delete call but
                    // still refreshes below.
                    var outlayDocId = (Guid)extendedGridEXView1.CurrentRow.Cells[Classes.Outlay.OutlayDocClass.Fields.OutlayDocID.ToString()].Value;
                    if (outlayDocId != Guid.Empty)
                    {
                        var result = Classes.Outlay.OutlayDocClass.Delete(outlayDocId);

                        if (!result.WorkProperly)
                        {
                            MyMessageBoxNamespace.MyMessageBox.Show(result.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        }
                        else
                        {
                            SetMode(ToolbarMode.Delete);
                        }
                    }
                    // Refresh runs whether or not the delete succeeded, which also returns the
                    // toolbar to None mode.
                    toolbar1.RaiseRefreshEvent();
                }
            }
        }

        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            if (AllowSave())
            {
                // The user is asked to confirm an unknown payment method only when no cash,
                // branch, cheque id or pay cheque was chosen. The _payBy amounts are not checked
                // here.
                if (_cashID == Guid.Empty && _branchID == Guid.Empty)
                {
                    if (_chequeIDs == null || _chequeIDs.Rows.Count == 0)
                    {
                        if (_payChequeCollection == null || _payChequeCollection.Count == 0)
                        {
                            if (MyMessageBoxNamespace.MyMessageBox.Show("نحوه پرداخت نامشخص است آیا ادامه میدهید؟", "ثبت سند", MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button2, MyMessageBoxNamespace.MyMessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                }

                // Insert runs only in New mode; in any other mode the outcome rests on this fresh
                // MethodReturn.
                var methodResult = new MethodReturn();
                if (MyMessageBoxNamespace.MyMessageBox.Show("بعد از ذخیره سند هزینه امکان ویرایش آن وجود ندارد، آیا از ذخیره سند اطمینان دارید؟", "ذخیره سند", MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                if (toolbar1.Mode == ToolbarMode.New)
                {
                    // The payment fields go to Insert exactly as PayMethodForm left them, together
                    // with the selected expense type's text and the amount truncated to long.
                    methodResult = Classes.Outlay.OutlayDocClass.Insert(
                        cmbReventOutlays.Text,
                        (long)nebAmount.Value,
                        _cashID, _branchID,
                        _payByCash,
                        _payByBranch,
                        _payByCheque,
                        pccDate.CurrentDate,
                        txtDescription.Text,
                        _chequeIDs,
                        _bestankarGetOrPayDoc,
                        _payChequeCollection,
                        _chequeCSID,
                        Guid.Empty,
                        false);
                }

                if (methodResult.WorkProperly)
                {
                    if (MyMessageBoxNamespace.MyMessageBox.Show("آیا مایل به چاپ گزارش سند هزینه میباشید؟", "چاپ", MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button1, MyMessageBoxNamespace.MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // DoPrint sets the toolbar to Print mode, but the refresh that follows
                        // resets it to None.
                        DoPrint(methodResult.InsertedRowID);
                    }

                    // Refresh must come before the search so the new row is in the grid; it also
                    // clears the inputs.
                    toolbar1.RaiseRefreshEvent();
                    // Rows whose id cell doesn't cast to Guid throw, and the catch leaves the
                    // selection where the refresh put it.
                    try
                    {
                        for (var i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                        {
                            if ((Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[Classes.Outlay.OutlayDocClass.Fields.OutlayDocID.ToString()].Value == methodResult.InsertedRowID)
                            {
                                extendedGridEXView1.MoveTo(i);
                                break;
                            }
                        }
                    }
                    catch { }

                    // Saved clears the panel the same way None does and re-enables the grid.
                    SetMode(ToolbarMode.Saved);
                }
                else
                {
                    // Falls back to a generic message when Insert gives no reason.
                    if (!string.IsNullOrEmpty(methodResult.Message))
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(methodResult.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a modal list of cheque documents linked to the clicked outlay document. It does
        /// nothing when the id column is missing, no row is current or the cell isn't a non-empty
        /// Guid.
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            var outlayID = Guid.Empty;
            if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Outlay.OutlayDocClass.Fields.OutlayDocID.ToString()] != null)
            {
                if (extendedGridEXView1.CurrentRow != null)
                {
                    if (extendedGridEXView1.CurrentRow.Cells[Classes.Outlay.OutlayDocClass.Fields.OutlayDocID.ToString()].Value != null)
                    {
                        if (extendedGridEXView1.CurrentRow.Cells[Classes.Outlay.OutlayDocClass.Fields.OutlayDocID.ToString()].Value is Guid)
                        {
                            outlayID = (Guid)extendedGridEXView1.CurrentRow.Cells[Classes.Outlay.OutlayDocClass.Fields.OutlayDocID.ToString()].Value;
                        }
                    }
                }
            }

            if (outlayID != Guid.Empty)
            {
                // Nothing is shown when the document has no linked cheque rows.
                var dt = Classes.Outlay.OutlayDocClass.GetCheques(outlayID);
                if (dt == null || dt.Rows.Count == 0)
                {
                    return;
                }

                // Each cheque row can add up to two entries, one per non-empty id. For example,
                // one row with only a pay cheque plus one with both ids gives three entries.
                var tables = new ArrayList();
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    var payChequeID = Guid.Empty;
                    var getChequeID = Guid.Empty;
                    if (dt.Rows[i][ValvoTo.Classes.Outlay.OutlayDocClass.ConChequeAndOutlayFields.PayChequeID.ToString()] is Guid)
                    {
                        if ((Guid)dt.Rows[i][ValvoTo.Classes.Outlay.OutlayDocClass.ConChequeAndOutlayFields.PayChequeID.ToString()] != Guid.Empty)
                        {
                            payChequeID = (Guid)dt.Rows[i][ValvoTo.Classes.Outlay.OutlayDocClass.ConChequeAndOutlayFields.PayChequeID.ToString()];
                        }
                    }

                    if (dt.Rows[i][ValvoTo.Classes.Outlay.OutlayDocClass.ConChequeAndOutlayFields.GetChequeID.ToString()] is Guid)
                    {
                        if ((Guid)dt.Rows[i][ValvoTo.Classes.Outlay.OutlayDocClass.ConChequeAndOutlayFields.GetChequeID.ToString()] != Guid.Empty)
                        {
                            getChequeID = (Guid)dt.Rows[i][ValvoTo.Classes.Outlay.OutlayDocClass.ConChequeAndOutlayFields.GetChequeID.ToString()];
                        }
                    }

                    if (payChequeID != Guid.Empty)
                    {
                        // Each entry pairs the cheque id with the MoeinShowDetailsForm field that
                        // says whether it is a paid or a received cheque.
                        var tbl = new TBL((Guid)dt.Rows[i][ValvoTo.Classes.Outlay.OutlayDocClass.ConChequeAndOutlayFields.PayChequeID.ToString()], MoeinShowDetailsForm.ConFields.PayChequeDocID);
                        tables.Add(tbl);
                    }

                    if (getChequeID != Guid.Empty)
                    {
                        var tbl = new TBL((Guid)dt.Rows[i][ValvoTo.Classes.Outlay.OutlayDocClass.ConChequeAndOutlayFields.GetChequeID.ToString()], MoeinShowDetailsForm.ConFields.GetChequeDocID);
                        tables.Add(tbl);
                    }
                }

                // Shown modally and disposed as soon as it closes.
                var frm = new MoeinShowRelationDocsForm(tables);
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Modeless, so each click opens another help window.
            var frm = new ValvoTo.Forms.Help.OutLayDocsHelpForm();
            frm.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close goes through OutlayDocForm_FormClosing, which lets the toolbar decide whether
            // the form may close.
            this.Close();
        }

        #endregion

        #region On Event Click

        private void btnPayMethod_Click(object sender, EventArgs e)
        {
            // The current payment state and amount are passed in, so the dialog opens with the
            // previous choice preloaded.
            var frm = new PayMethodForm(_branchID, _chequeIDs, _payByCash, _payByBranch, 0, (long)nebAmount.Value, UserControls.Cheque.PayChequeUserControl.CalledBy.Outlay, Guid.Empty, cmbReventOutlays.Text, _chequeCSID, Guid.Empty, Guid.Empty, _payChequeCollection,_bestankarGetOrPayDoc);

            // Only OK copies the dialog's results back; Cancel keeps the earlier payment state.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _cashID = frm.CashID;
                _branchID = frm.BranchID;
                _chequeCSID = frm.SupplierID;
                _chequeIDs = frm.ChequeIDs;
                _payChequeCollection = frm.PayCheques;
                _bestankarGetOrPayDoc = frm.BestankarGetOrPayDoc;
                _payByCash = frm.PayByCash;
                _payByBranch = frm.PayByBranch;
                _payByCheque = frm.PayByCheque;
                lblPayMethod.Text = frm.PayMethodText;
            }

            frm.Dispose();
        }

        private void nebAmount_TextChanged(object sender, EventArgs e)
        {
            // Any edit of the amount discards the payment choice, since PayMethodForm was given
            // the old amount. SetMode's clearing of nebAmount also lands here.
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

        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
            // Same guards as delete: a populated grid, a current data record and the id column.
            if (extendedGridEXView1.MainGridEX.RootTable != null && extendedGridEXView1.MainGridEX.CurrentRow != null && extendedGridEXView1.MainGridEX.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.Outlay.OutlayDocClass.Fields.OutlayDocID.ToString()] != null)
                {
                    // If parsing fails, docID stays Guid.Empty and DoPrint prints only if
                    // GetOutlayDoc still returns a row.
                    Guid.TryParse(extendedGridEXView1.CurrentRow.Cells[Classes.Outlay.OutlayDocClass.Fields.OutlayDocID.ToString()].Value.ToString(), out var docID);
                    DoPrint(docID);
                }
            }
        }

        private void OutlayDocForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the toolbar doesn't yet allow exit, it gets a chance to decide through its exit
            // event.
            if (!toolbar1.AllowExit)
            {
                toolbar1.RaiseExitEvent(e.CloseReason);
            }
            // Closing is cancelled unless the toolbar's exit event left AllowExit true.
            e.Cancel = !toolbar1.AllowExit;
        }

        private void btnEditTarafHesab_Click(object sender, EventArgs e)
        {
            // Expense types are managed in a modal form; afterwards the combo is rebound so edits
            // show. This also clears its selection.
            var frm = new Forms.DebtorCreditorNotic.ManageOutlaysForm(false);
            frm.ShowDialog();
            RefreshRevenueOutlay();
            frm.Dispose();
        }

        #endregion

        private void RefreshRevenueOutlay()
        {
            cmbReventOutlays.DataSource = Classes.DebtorCreditorNotic.OutlaysClass.GetAllOutlay();
            cmbReventOutlays.DisplayMember = Classes.DebtorCreditorNotic.OutlaysClass.Fields.OutlayName.ToString();
            cmbReventOutlays.ValueMember = Classes.DebtorCreditorNotic.OutlaysClass.Fields.ID.ToString();
            // No expense type is preselected, so AllowSave rejects a save until the user picks
            // one.
            cmbReventOutlays.SelectedIndex = -1;
        }

        /// <summary>
        /// چک کردن اینکه آیا فیلدها برای ذخیره مقدار دهی شده اند باز خیر
        /// </summary>
        /// <returns>در صورت صحیح بودن درست و در غیر اینصورت نادرست</returns>
        private bool AllowSave()
        {
            // Checks run in order and stop at the first failure: an expense type whose
            // SelectedValue is a Guid (nothing selected fails), then a nonzero amount.
            errorProvider1.Clear();

            bool result = true;

            if (!(cmbReventOutlays.SelectedValue is Guid))
            {
                MyMessageBoxNamespace.MyMessageBox.Show("لطفا نوع هزینه را مشخص کنید", "حساب هزینه نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                return false;
            }

            if (nebAmount.Value == 0 || result == false)
            {
                MyMessageBoxNamespace.MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.PleaseFillTextBox, ValvoTo.Properties.MyStrings.Default.ValuesIsNull, MyMessageBoxNamespace.MyMessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// تغییر حالت ابزار
        /// </summary>
        /// <param name="toolbarMode">حالت</param>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // The toolbar mode is always set. Modes not listed in the switch, such as Print,
            // change nothing else and clear nothing.
            toolbar1.Mode = toolbarMode;
            bool clear = false;

            switch (toolbarMode)
            {
                // New opens the panel and locks the grid so the selection can't change during
                // entry.
                case ToolbarMode.New:
                    clear = true;
                    pnlControls.Enabled = true;
                    cmbReventOutlays.Focus();
                    toolbar1.EditButtonEnabled = false;
                    extendedGridEXView1.Enabled = false;
                    break;
                case ToolbarMode.Saved:
                // These modes lock the panel, unlock the grid and clear all input.
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.None:
                    clear = true;
                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    extendedGridEXView1.Enabled = true;
                    break;
            }

            if (clear)
            {
                // Text and number boxes are emptied except one named nebCashAccount, and combos
                // are deselected.
                foreach (Control ctrl in pnlControls.Controls)
                {
                    if (ctrl is UserControls.Engin.MyTextBoxUserControl || ctrl is UserControls.Engin.MyNumberEditBoxUserControl)
                    {
                        if (ctrl.Name != "nebCashAccount")
                        {
                            ctrl.Text = string.Empty;
                        }
                    }
                    if (ctrl is UserControls.Engin.MyComboBoxUserControl)
                        ((ctrl as UserControls.Engin.MyComboBoxUserControl)).SelectedIndex = -1;
                }
                errorProvider1.Clear();
                // The date resets to now, replacing the designer's fixed date.
                pccDate.CurrentDate = DateTime.Now;

                // Payment state is cleared last, including _chequeCSID, which an amount change
                // alone leaves as it is.
                lblPayMethod.Text = "نامشخص";
                _branchID = Guid.Empty;
                _cashID = Guid.Empty;
                _chequeIDs = null;
                _bestankarGetOrPayDoc = null;
                _payChequeCollection = null;
                _chequeCSID = Guid.Empty;
                _payByCash = 0;
                _payByBranch = 0;
                _payByCheque = 0;
            }
        }

        /// <summary>
        /// چاپ گزارش
        /// </summary>
        private void DoPrint(Guid docID)
        {
            // Builds a plain-text receipt from the stored document and sends it to PrintReport;
            // nothing happens when no row is found.
            var dt = ValvoTo.Classes.Outlay.OutlayDocClass.GetOutlayDoc(docID);
            if (dt != null && dt.Rows.Count > 0)
            {
                string expense = string.Empty;

                expense += Environment.NewLine;

                // Text that can't be parsed leaves date at DateTime.MinValue, which is still
                // converted.
                DateTime.TryParse(dt.Rows[0][ValvoTo.Classes.Outlay.OutlayDocClass.Fields.Date.ToString()].ToString(), out var date);
                string dateStr = string.Empty;
                ConvertDate.ConvertDominiDateToPersianDate(ref dateStr, date);

                var tempDate = dateStr;

                try
                {
                    // Reorders a Persian date string longer than 16 characters. For example, with
                    // "aaaa/bb/cc" in the first 10 characters and "hh:mm" in characters 11 to 16,
                    // it prints "hh:mm cc/bb/aaaa".
                    if (dateStr.Length > 16)
                    {
                        tempDate = dateStr.Substring(11, 6).Trim() + " ";
                        var datePiece = dateStr.Substring(0, 10).Split('/');

                        tempDate += datePiece[2] + "/";
                        tempDate += datePiece[1] + "/";
                        tempDate += datePiece[0];
                    }
                }
                catch
                {
                    // Any failure while splitting, such as fewer than three pieces, prints the
                    // converted string unchanged.
                    tempDate = dateStr;
                }

                expense += "شماره سند:   " + dt.Rows[0][ValvoTo.Classes.Outlay.OutlayDocClass.Fields.OutlayDocNumber.ToString()]?.ToString() + Environment.NewLine;
                expense += "در تاریخ:   " + tempDate + Environment.NewLine;
                // The row must carry a UserName column, or this indexer throws.
                expense += "توسط کاربر:   " + dt.Rows[0]["UserName"].ToString() + Environment.NewLine;
                expense += " بابت:   " + dt.Rows[0][ValvoTo.Classes.Outlay.OutlayDocClass.Fields.Babate.ToString()]?.ToString() + Environment.NewLine;

                // An amount that can't be parsed prints as 0.
                long.TryParse(dt.Rows[0][ValvoTo.Classes.Outlay.OutlayDocClass.Fields.Amount.ToString()].ToString(), out var outlayValue);

                // "#,#" groups thousands: 1234567 becomes "1,234,567". A zero amount prints as an
                // empty string.
                expense += "مبلغ:   " + string.Format("{0:#,#}", outlayValue) + " ریال " + Environment.NewLine;
                expense += "        پرداخت گردیده است" + Environment.NewLine;
                expense += "نحوه پرداخت: " + dt.Rows[0][ValvoTo.Classes.Outlay.OutlayDocClass.Fields.PayMethodText.ToString()]?.ToString() + Environment.NewLine;

                // The description line appears only when the stored description is non-empty.
                if (dt.Rows[0][ValvoTo.Classes.Outlay.OutlayDocClass.Fields.Description.ToString()].ToString() != string.Empty)
                {
                    expense += " توضیحات: " + dt.Rows[0][ValvoTo.Classes.Outlay.OutlayDocClass.Fields.Description.ToString()].ToString() + Environment.NewLine;
                }

                expense += Environment.NewLine;

                expense += "                                 ";
                expense += " محل امضای ثبت کننده:                                             محل امضای پرداخت کننده:";
                ValvoToUtilityClass.PrintReport("سند هزینه نقدی", expense);

                // Print isn't handled in SetMode's switch, so only the toolbar mode changes.
                SetMode(ToolbarMode.Print);
            }
        }
        #endregion

        #endregion

        #region Overrides

        #region OnClosed

        /// <summary>
        /// Disposing and nulling the shared instance makes the next Constructor call build a new
        /// form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_outlayDocFormInstance != null)
                _outlayDocFormInstance.Dispose(true);

            _outlayDocFormInstance = null;
            base.OnClosed(e);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases designer components when disposing, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Designer

        /// <summary>
        /// Designer layout. It adds the input controls to the inherited pnlControls and the
        /// permission label to pnlBottom. It also wires the toolbar events, the amount's
        /// TextChanged, the two button clicks, FormClosing and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDescription = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.pccDate = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.nebAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnPayMethod = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.lblPayMethod = new System.Windows.Forms.Label();
            this.btnEditTarafHesab = new Janus.Windows.EditControls.UIButton();
            this.cmbReventOutlays = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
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
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(569, 31);
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(569, 187);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnEditTarafHesab);
            this.pnlControls.Controls.Add(this.cmbReventOutlays);
            this.pnlControls.Controls.Add(this.lblPayMethod);
            this.pnlControls.Controls.Add(this.btnPayMethod);
            this.pnlControls.Controls.Add(this.label8);
            this.pnlControls.Controls.Add(this.label15);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.pccDate);
            this.pnlControls.Controls.Add(this.nebAmount);
            this.pnlControls.Controls.Add(this.label11);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Location = new System.Drawing.Point(33, 2);
            this.pnlControls.Size = new System.Drawing.Size(536, 173);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
            this.pnlBottom.Location = new System.Drawing.Point(0, 211);
            this.pnlBottom.Size = new System.Drawing.Size(569, 187);
            this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(569, 177);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 208);
            this.splitter.Size = new System.Drawing.Size(569, 3);
            // 
            // lblWall
            // 
            this.lblWall.Location = new System.Drawing.Point(18, 6);
            this.lblWall.Size = new System.Drawing.Size(535, 40);
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(473, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 13);
            this.label15.TabIndex = 41;
            this.label15.Text = "توضیحات:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.ChangeFocusOnEnter = true;
            this.txtDescription.IsEnglishBox = false;
            this.txtDescription.IsForce = false;
            this.txtDescription.Location = new System.Drawing.Point(224, 100);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Property = null;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(243, 51);
            this.txtDescription.TabIndex = 3;
            // 
            // pccDate
            // 
            this.pccDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccDate.CurrentDate = new System.DateTime(2012, 12, 25, 17, 17, 23, 0);
            this.pccDate.FormDayColor = System.Drawing.Color.Empty;
            this.pccDate.FormWeekColor = System.Drawing.Color.Empty;
            this.pccDate.Location = new System.Drawing.Point(317, 72);
            this.pccDate.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccDate.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccDate.Name = "pccDate";
            this.pccDate.Property = null;
            this.pccDate.Size = new System.Drawing.Size(150, 20);
            this.pccDate.TabIndex = 2;
            // 
            // nebAmount
            // 
            this.nebAmount.AllowDot = false;
            this.nebAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebAmount.IsForce = true;
            this.nebAmount.IsNumber = false;
            this.nebAmount.IsPhone = false;
            this.nebAmount.Location = new System.Drawing.Point(317, 43);
            this.nebAmount.MaxLength = 30;
            this.nebAmount.Name = "nebAmount";
            this.nebAmount.Property = null;
            this.nebAmount.RaiseEvent = true;
            this.nebAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAmount.Size = new System.Drawing.Size(150, 21);
            this.nebAmount.TabIndex = 1;
            this.nebAmount.Text = "0";
            this.nebAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebAmount.TextChanged += new System.EventHandler(this.nebAmount_TextChanged);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(473, 74);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 37;
            this.label11.Text = "تاریخ:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(473, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "مبلغ:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(473, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 46;
            this.label8.Text = "بابت:";
            // 
            // lblNotPermissionForUsers
            // 
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(569, 187);
            this.lblNotPermissionForUsers.TabIndex = 12;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد هزینه را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.RightToLeft = true;
            // 
            // btnPayMethod
            // 
            this.btnPayMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPayMethod.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnPayMethod.ImageSize = new System.Drawing.Size(24, 24);
            this.btnPayMethod.Location = new System.Drawing.Point(22, 16);
            this.btnPayMethod.Name = "btnPayMethod";
            this.btnPayMethod.Size = new System.Drawing.Size(131, 30);
            this.btnPayMethod.TabIndex = 4;
            this.btnPayMethod.Text = "نحوه پرداخت";
            this.btnPayMethod.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnPayMethod.Click += new System.EventHandler(this.btnPayMethod_Click);
            // 
            // lblPayMethod
            // 
            this.lblPayMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPayMethod.Location = new System.Drawing.Point(3, 51);
            this.lblPayMethod.Name = "lblPayMethod";
            this.lblPayMethod.Size = new System.Drawing.Size(153, 100);
            this.lblPayMethod.TabIndex = 0;
            this.lblPayMethod.Text = "نامشخص";
            // 
            // btnEditTarafHesab
            // 
            this.btnEditTarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditTarafHesab.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnEditTarafHesab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditTarafHesab.HighlightActiveButton = false;
            this.btnEditTarafHesab.Image = ValvoTo.Properties.Resources.Edit;
            this.btnEditTarafHesab.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnEditTarafHesab.Location = new System.Drawing.Point(224, 15);
            this.btnEditTarafHesab.Name = "btnEditTarafHesab";
            this.btnEditTarafHesab.Size = new System.Drawing.Size(22, 22);
            this.btnEditTarafHesab.TabIndex = 313;
            this.btnEditTarafHesab.ToolTipText = "ویرایش طرف حسابها";
            this.btnEditTarafHesab.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnEditTarafHesab.Click += new System.EventHandler(this.btnEditTarafHesab_Click);
            // 
            // cmbReventOutlays
            // 
            this.cmbReventOutlays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbReventOutlays.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbReventOutlays.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbReventOutlays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReventOutlays.FormattingEnabled = true;
            this.cmbReventOutlays.IsForce = true;
            this.cmbReventOutlays.Location = new System.Drawing.Point(254, 16);
            this.cmbReventOutlays.Name = "cmbReventOutlays";
            this.cmbReventOutlays.Property = null;
            this.cmbReventOutlays.Size = new System.Drawing.Size(213, 21);
            this.cmbReventOutlays.TabIndex = 312;
            // 
            // OutlayDocForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 398);
            this.Name = "OutlayDocForm";
            this.Text = "هزینه نقدی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutlayDocForm_FormClosing);
            this.Load += new System.EventHandler(this.OutlayDocForm_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
