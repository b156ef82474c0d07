/*
 * Lets the user pick a courier, either from a combo box or by typing a numeric courier code. It
 * then shows that courier's account balance, total, used and remaining credit, and a grid of
 * invoices not yet delivered, with link actions on each row. Choosing a courier raises
 * cmbCourier_SelectedIndexChanged, which runs AfterSelectCourier to load the balance, the credit
 * and, through RefreshDocs, the invoice grid. The shared _bRaiseEvents flag stops that reload
 * while RefreshCouriers, Clear and AfterSelectCourier itself are changing the controls. The
 * parameterless constructor gives the normal view. The three-argument constructor gives a transfer
 * view, opened from the Transfer link, whose OK button moves one invoice from the original courier
 * to the chosen one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;

using MyMessageBoxNamespace;

using Janus.Windows.GridEX;

using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.Classes.Courier;
using ValvoTo.Forms.Courier;
using ValvoTo.Classes.Global;
using ValvoTo.Properties;
using ValvoTo.Forms.Moein;
using System.Collections;
using ValvoTo.Forms.Global;
using ValvoTo.Classes.Moein;

namespace ValvoTo.UserControls.Sale
{
    /// <summary>
    /// Summary description for SelectCourierUserControl.
    /// </summary>
    public class SelectCourierUserControl : ForInheritUserControl
    {
        #region Properties
        /// <summary>
        /// Setting a different value raises the combo's selection handler, which reloads all
        /// courier data unless _bRaiseEvents is off at that moment.
        /// </summary>
        public Guid SelectedCourier
        {
            set
            {
                cmbCourier.SelectedValue = value;
            }
            get
            {
                // Returns Guid.Empty when nothing is selected or the value is not a Guid.
                if (cmbCourier.SelectedValue != null && cmbCourier.SelectedValue is Guid)
                {
                    return (Guid)cmbCourier.SelectedValue;
                }
                else
                {
                    return Guid.Empty;
                }
            }
        }
        /// <summary>
        /// Reads the remaining credit back from the label that AfterSelectCourier formatted, not
        /// from a stored value. For example, "1,500-" loses its commas to become "1500-", and
        /// AllowTrailingSign parses that as -1500.
        /// </summary>
        public long ReminderCredit
        {
            get
            {
                long n;
                // Returns 0 when the label text, with its commas removed, does not parse as a
                // long.
                long.TryParse(lblReminderCredit.Text.Replace(",", ""), NumberStyles.Integer | NumberStyles.AllowTrailingSign, CultureInfo.InvariantCulture, out n);
                return n;
            }
        }
        #endregion

        #region Feild

        #region Consts
        /// <summary>
        /// These three readonly fields are set only by the transfer-mode constructor, and only when
        /// both ids are non-empty. btnOk_Click uses them as the invoice to move, the courier it
        /// comes from and its amount. In normal mode they stay Guid.Empty and 0.
        /// </summary>
        private readonly Guid _saleHeaderDocID;
        private readonly Guid _courierID;
        private readonly long _totalDocAmount;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label32;
        private GridEX gridEXCourierDocs;
        private MyJanusButtonUserControl btnRefrenceNewDocToCourier0;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lblCourierReminderState;
        private System.Windows.Forms.Label label30;
        private MyNumberEditBoxUserControl nebCourierCode;
        private MyComboBoxUserControl cmbCourier;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblReminderCredit;
        private System.Windows.Forms.Label lblUsageCredit;
        private System.Windows.Forms.Label lblTotalCredit;
        private MyJanusButtonUserControl btnRefreshDocs0;
        private MyJanusButtonUserControl btnOk0;
        private System.Windows.Forms.Label lblCourierReminderAccount;
        #endregion

        #region Variables
        /// <summary>
        /// While this is false, AfterSelectCourier returns at once. Clear, RefreshCouriers and
        /// AfterSelectCourier each turn it off while they change the combo, the code box and the
        /// grid.
        /// </summary>
        private bool _bRaiseEvents = true;
        /// <summary>
        /// Stays true until the first Load has loaded the courier list, then stays false for the
        /// life of the control.
        /// </summary>
        private bool _bRaiseLoad = true;
        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Normal mode: new invoices can be assigned to the chosen courier, and there is no OK
        /// action.
        /// </summary>
        public SelectCourierUserControl()
        {
            InitializeComponent();

            // The OK button and the new-invoice button share one location and tab index, so each
            // constructor shows exactly one of them.
            btnOk0.Visible = false;
            btnRefrenceNewDocToCourier0.Visible = true;
        }

        /// <summary>
        /// Transfer mode: shows the OK button in place of the new-invoice button. If either id is
        /// empty, an error is shown and the readonly fields stay Guid.Empty and 0.
        /// </summary>
        public SelectCourierUserControl(Guid saleHeaderDocID, Guid courierID, long totalDocAmount)
        {
            InitializeComponent();

            btnOk0.Visible = true;
            btnRefrenceNewDocToCourier0.Visible = false;

            if (saleHeaderDocID == Guid.Empty || courierID == Guid.Empty)
            {
                MyMessageBox.Show("اطلاعات فرستاده شده صحیح نمیباشد", "خطا", MyMessageBoxIcon.Error);
                return;
            }

            // These are the only writes to the readonly fields, so the OK action of this instance
            // depends on the check above passing.
            _saleHeaderDocID = saleHeaderDocID;
            _courierID = courierID;
            _totalDocAmount = totalDocAmount;
        }
        #endregion

        #region Events

        private void SelectCourierUserControl_Load(object sender, EventArgs e)
        {
            // Skips the database access when running in the designer.
            if (ValvoToUtilityClass.DesighnMode)
                return;

            // Couriers are loaded only on the first Load. Later Load events keep the current list
            // and selection.
            if (_bRaiseLoad == false)
                return;

            RefreshCouriers();

            _bRaiseLoad = false;
        }

        private void gridEXCourierDocs_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            try
            {
                // Each key is tested in its own if, but a clicked column has a single key, so at
                // most one action runs per click. The keys are the extra columns that RefreshDocs
                // adds to the table.
                if (e.Column.Key == "Settle")
                {
                    if (MyMessageBox.Show("آیا از تسویه این فاکتور اطمینان دارید؟", "تسویه", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // If no Guid courier is selected, or the current row has no Guid invoice
                        // id, the confirmed settle does nothing and shows no message.
                        if (cmbCourier.SelectedValue != null && cmbCourier.SelectedValue is Guid && gridEXCourierDocs.CurrentRow != null && gridEXCourierDocs.CurrentRow.Cells["SaleHeaderDocID"].Value is Guid)
                        {
                            long n;
                            // An empty or non-numeric amount leaves n at 0, and the call still
                            // goes ahead with 0.
                            long.TryParse(gridEXCourierDocs.CurrentRow.Cells["TotalDocAmount"].Value.ToString(), out n);

                            // SequenceDocNumber must hold a boxed long. Any other type throws
                            // here, and the catch below logs it.
                            MethodReturn mr = CourierDocsClass.DeliverDoc((Guid)cmbCourier.SelectedValue, (Guid)gridEXCourierDocs.CurrentRow.Cells["SaleHeaderDocID"].Value, n, (long)gridEXCourierDocs.CurrentRow.Cells["SequenceDocNumber"].Value);
                            // AfterSelectCourier reloads the balance, the credit labels and the
                            // grid, and RefreshDocs then reloads the grid a second time.
                            if (mr.WorkProperly)
                            {
                                AfterSelectCourier();
                                RefreshDocs();
                            }
                            else
                            {
                                MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                            }
                        }
                    }
                }
                // Unlike Settle and Delete, Transfer asks for no confirmation, because the dialog
                // it opens has its own OK button.
                if (e.Column.Key == "Transfer")
                {
                    if (cmbCourier.SelectedValue != null && cmbCourier.SelectedValue is Guid && gridEXCourierDocs.CurrentRow != null && gridEXCourierDocs.CurrentRow.Cells["SaleHeaderDocID"].Value is Guid)
                    {
                        long n;
                        long.TryParse(gridEXCourierDocs.CurrentRow.Cells["TotalDocAmount"].Value.ToString(), out n);

                        // Opens this same control in transfer mode for the current row's invoice
                        // and the current courier. The data is reloaded after the dialog closes,
                        // since the invoice may have moved.
                        ShowUserControlForm frm = new ShowUserControlForm(new SelectCourierUserControl((Guid)gridEXCourierDocs.CurrentRow.Cells["SaleHeaderDocID"].Value, (Guid)cmbCourier.SelectedValue, n), "انتقال فاکتور به پیک دیگر") { WindowState = FormWindowState.Normal };
                        // ShowDialog blocks until the transfer dialog closes. The nested control's
                        // btnOk_Click performs the actual move.
                        frm.ShowDialog();
                        // Runs whether or not the transfer was confirmed, so this view always
                        // reflects the current database state afterwards.
                        AfterSelectCourier();
                        frm.Dispose();
                    }
                }
                // ShowDoc needs only the invoice id and no selected courier. The id is wrapped in
                // a single TBL entry keyed as a sale document, and the related-documents form
                // receives that one-item list.
                if (e.Column.Key == "ShowDoc")
                {
                    if (gridEXCourierDocs.CurrentRow != null && gridEXCourierDocs.CurrentRow.Cells["SaleHeaderDocID"].Value is Guid)
                    {
                        ArrayList al = new ArrayList();
                        TBL t = new TBL((Guid)gridEXCourierDocs.CurrentRow.Cells["SaleHeaderDocID"].Value, MoeinShowDetailsForm.ConFields.SaleDocID);
                        al.Add(t);
                        MoeinShowRelationDocsForm frm = new MoeinShowRelationDocsForm(al);
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
                // DeleteAndGetBackCredit takes the courier, the invoice and its amount.
                // btnOk_Click uses the same call to detach an invoice before inserting it for
                // another courier.
                if (e.Column.Key == "Delete")
                {
                    if (MyMessageBox.Show("آیا از حذف این فاکتور اطمینان دارید؟", "تسویه", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (cmbCourier.SelectedValue != null && cmbCourier.SelectedValue is Guid && gridEXCourierDocs.CurrentRow != null && gridEXCourierDocs.CurrentRow.Cells["SaleHeaderDocID"].Value is Guid)
                        {
                            long n;
                            long.TryParse(gridEXCourierDocs.CurrentRow.Cells["TotalDocAmount"].Value.ToString(), out n);

                            MethodReturn mr = CourierDocsClass.DeleteAndGetBackCredit((Guid)cmbCourier.SelectedValue, (Guid)gridEXCourierDocs.CurrentRow.Cells["SaleHeaderDocID"].Value, n);
                            if (mr.WorkProperly)
                            {
                                // AfterSelectCourier reloads the invoice list, so the deleted
                                // invoice disappears from the grid.
                                AfterSelectCourier();
                            }
                            else
                            {
                                // A failed call that returns an empty message falls back to the
                                // generic stop message, so the user always sees some text.
                                if (mr.Message != string.Empty)
                                {
                                    MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                                }
                                else
                                {
                                    MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in any link action is logged here and not rethrown.
                LogExceptions.LogThis("SelectCourierUserControl", "LinkClicked", ex, true);
            }
        }

        /// <summary>
        /// The decimal box value is cast to long, which drops any fraction. AllowDot is false in
        /// the designer settings, so whole numbers are expected.
        /// </summary>
        private void nebCourierCode_Leave(object sender, EventArgs e)
        {
            // Selecting the looked-up id raises cmbCourier_SelectedIndexChanged, which loads that
            // courier's data.
            Guid cID = CourierClass.GetCourierID((long)nebCourierCode.Value);
            cmbCourier.SelectedValue = cID;
        }
        private void nebCourierCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 13 is the Enter key. Pressing it does the same code lookup as leaving the box.
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                Guid cID = CourierClass.GetCourierID((long)nebCourierCode.Value);

                cmbCourier.SelectedValue = cID;
            }
        }

        /// <summary>
        /// The handler also fires while RefreshCouriers rebinds the list. _bRaiseEvents makes
        /// AfterSelectCourier ignore those intermediate changes.
        /// </summary>
        private void cmbCourier_SelectedIndexChanged(object sender, EventArgs e)
        {
            AfterSelectCourier();
        }

        /// <summary>
        /// This button is visible only in normal mode. Without a Guid courier selection, the click
        /// does nothing.
        /// </summary>
        private void btnRefrenceNewDocToCourier_Click(object sender, EventArgs e)
        {
            if (cmbCourier.SelectedValue != null && cmbCourier.SelectedValue is Guid)
            {
                // After the dialog closes, the courier's figures and invoices are reloaded to
                // include any newly assigned invoices.
                RefrenceNewDocForm frm = new RefrenceNewDocForm((Guid)cmbCourier.SelectedValue);
                frm.ShowDialog();
                AfterSelectCourier();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Reloads only the invoice grid. The balance and credit labels keep the values from the
        /// last AfterSelectCourier.
        /// </summary>
        private void btnRefreshDocs_Click(object sender, EventArgs e)
        {
            RefreshDocs();
        }

        /// <summary>
        /// This button is visible only in transfer mode, where _courierID and _saleHeaderDocID
        /// describe the invoice being moved. Without a Guid selection in the combo, the click
        /// returns without a message.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cmbCourier.SelectedValue == null || !(cmbCourier.SelectedValue is Guid))
                return;

            // The invoice is first removed from the original courier and its credit given back. It
            // is then inserted for the newly chosen courier. If the removal fails, the insert is
            // skipped and the failure message is shown.
            var methodReturn = CourierDocsClass.DeleteAndGetBackCredit(_courierID, _saleHeaderDocID, _totalDocAmount);
            if (methodReturn.WorkProperly)
            {
                // If the chosen courier is the original one, this simply re-inserts the invoice
                // for the same courier after the removal.
                methodReturn = CourierDocsClass.Insert((Guid)cmbCourier.SelectedValue, _saleHeaderDocID, _totalDocAmount);
                if (!methodReturn.WorkProperly)
                {
                    // The invoice goes back to the original courier when the insert fails.
                    CourierDocsClass.Insert(_courierID, _saleHeaderDocID, _totalDocAmount);
                }
            }

            // This is true only when both the removal and the insert succeeded. When the insert
            // fails, methodReturn still holds that failed insert, because the result of the call
            // that puts the invoice back is not kept.
            if (methodReturn.WorkProperly)
            {
                // Shows the newly chosen courier's updated credit and invoices inside the transfer
                // dialog.
                AfterSelectCourier();
            }
            else
            {
                // Uses the generic message when the call failed without giving a reason.
                if (methodReturn.Message != string.Empty)
                {
                    MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                }
                else
                {
                    MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region Functions
        /// <summary>
        /// Rebuilds every courier-dependent display from scratch for the current combo selection.
        /// Callers are the selection handler and each action that may have changed credit or
        /// invoices.
        /// </summary>
        private void AfterSelectCourier()
        {
            // Guards against nested runs. The courier-code box and the grid are changed below, and
            // their events must not start this method again. The flag is set back at the end.
            if (!_bRaiseEvents)
                return;

            _bRaiseEvents = false;

            #region آزاد سازی
            // Clears the previous courier's figures and invoices first, so the labels show zeros
            // when no courier is selected.
            gridEXCourierDocs.DataSource = null;

            lblTotalCredit.Text = "0";
            lblUsageCredit.Text = "0";
            lblReminderCredit.Text = "0";
            nebCourierCode.Value = 0;

            #endregion

            if (cmbCourier.SelectedValue != null && cmbCourier.SelectedValue is Guid)
            {
                #region نمایش میزان بدهی پیک
                long id = 0;
                string state = string.Empty;
                // Fills the account number and the balance state for the selected courier through
                // the ref arguments.
                MoeinClass.GetReminderAccount(DBTables.Courier, (Guid)cmbCourier.SelectedValue, ref id, ref state, true);
                // The label shows whatever GetReminderAccount left in id, which is 0 if that call
                // did not change it.
                lblCourierReminderAccount.Text = id.ToString();
                lblCourierReminderState.Text = state;
                #endregion

                #region نمایس اعتبار ها

                long totalCredit = 0;
                long usageCredit = 0;
                long reminderCredit = 0;
                // Total, used and remaining credit are returned through the ref arguments, each
                // starting at 0.
                CourierClass.GetCredit((Guid)cmbCourier.SelectedValue, ref totalCredit, ref usageCredit, ref reminderCredit);

                // "#,#" inserts group separators and drops the leading zero digit. The
                // empty-string checks below depend on that.
                lblTotalCredit.Text = string.Format("{0:#,#}", totalCredit);
                lblUsageCredit.Text = string.Format("{0:#,#}", usageCredit);
                lblReminderCredit.Text = string.Format("{0:#,#}", reminderCredit);

                // Moves the minus sign to the end of the text, so -1500 is shown as "1,500-"
                // rather than "-1,500".
                if (lblReminderCredit.Text.IndexOf("-") != -1)
                {
                    lblReminderCredit.Text = lblReminderCredit.Text.Replace("-", "") + "-";
                }

                // The "#,#" format gives an empty string for zero, so each empty label is set back
                // to "0". 1234567 gives "1,234,567", but 0 gives "".
                if (lblTotalCredit.Text == string.Empty)
                {
                    lblTotalCredit.Text = "0";
                }
                if (lblUsageCredit.Text == string.Empty)
                {
                    lblUsageCredit.Text = "0";
                }
                if (lblReminderCredit.Text == string.Empty)
                {
                    lblReminderCredit.Text = "0";
                }
            
                #endregion

                // Without a selected courier, the grid stays unbound from the clearing step above.
                RefreshDocs();
            }

            // Writes the selected courier's code back into the code box, but only when the bound
            // table has a code column.
            if (cmbCourier.SelectedItem != null)
            {
                // The as-cast gives null when the item is not a DataRowView, and the code box then
                // keeps its cleared state.
                DataRowView drv = cmbCourier.SelectedItem as DataRowView;

                if (drv != null)
                {
                    if (drv.Row.Table.Columns[CourierClass.Fields.CourierCode.ToString()] != null)
                    {
                        var cr = drv.Row[CourierClass.Fields.CourierCode.ToString()];
                        if (cr != null)
                        {
                            // Text is set rather than Value. A DBNull code passes the null check
                            // and becomes an empty string through ToString.
                            nebCourierCode.Text = cr.ToString();
                        }
                    }
                }
            }

            // There is no try/finally, so the flag is turned back on only when the method reaches
            // this line.
            _bRaiseEvents = true;
        }

        /// <summary>
        /// Public so a host can reload the grid. The grid is bound to the courier's undelivered
        /// invoices plus four added string columns used as link actions.
        /// </summary>
        public void RefreshDocs()
        {
            try
            {
                if (cmbCourier.SelectedValue != null && cmbCourier.SelectedValue is Guid)
                {
                    DataTable dt = CourierDocsClass.GetAllDocsNoDelivered((Guid)cmbCourier.SelectedValue);

                    // A null table leaves the grid empty. When no courier is selected, the grid is
                    // not touched at all.
                    if (dt != null)
                    {
                        // These column keys must match the ones tested in
                        // gridEXCourierDocs_LinkClicked. Delete and ShowDoc get a single space,
                        // while Settle and Transfer get link text.
                        dt.Columns.Add("Delete");
                        dt.Columns.Add("ShowDoc");
                        dt.Columns.Add("Settle");
                        dt.Columns.Add("Transfer");
                        // Every row gets the same fixed texts, so each row offers all four
                        // actions.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            dt.Rows[i]["Delete"] = " ";
                            dt.Rows[i]["ShowDoc"] = " ";
                            dt.Rows[i]["Settle"] = "تسویه";
                            dt.Rows[i]["Transfer"] = "انتقال";
                        }

                        // Binding replaces any earlier table, including the one AfterSelectCourier
                        // cleared just before.
                        gridEXCourierDocs.DataSource = dt;
                    }
                    else
                    {
                        gridEXCourierDocs.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SelectCourierUserControl", "RefreshDocs", ex, true);
            }
        }

        /// <summary>
        /// Public so a host can reload the courier list after couriers change elsewhere, while
        /// keeping the user's choice.
        /// </summary>
        public void RefreshCouriers()
        {
            // Keeps the current selection so it can be restored after the list is rebound.
            Guid c = SelectedCourier;

            // Events are suppressed while rebinding and clearing, so no half-bound selection loads
            // data.
            _bRaiseEvents = false;
            cmbCourier.DataSource = CourierClass.GetAllCourier(true);
            cmbCourier.ValueMember = CourierClass.Fields.CourierID.ToString();
            cmbCourier.DisplayMember = CourierClass.Fields.FullName.ToString();
            // With the selection cleared, restoring the saved courier below is a real change, so
            // the selection handler runs and reloads the data.
            cmbCourier.SelectedIndex = -1;
            // Clear turns _bRaiseEvents back on at its own end. The events are therefore already
            // live before the next line sets the flag again.
            Clear();
            _bRaiseEvents = true;

            // Restores the saved courier with events on. This raises SelectedIndexChanged, which
            // reloads that courier's balance, credit and invoices.
            cmbCourier.SelectedValue = c;
        }

        /// <summary>
        /// Public, so a host can reset the view to an empty state without reloading anything.
        /// </summary>
        public void Clear()
        {
            // Suppresses cmbCourier_SelectedIndexChanged while the selection is reset. Events are
            // turned back on at the end, even when the caller had them off.
            _bRaiseEvents = false;

            lblTotalCredit.Text = "0";
            lblUsageCredit.Text = "0";
            lblReminderCredit.Text = "0";
            nebCourierCode.Value = 0;
            cmbCourier.SelectedValue = -1;
            // The text is cleared after the value is set to 0, so the box shows empty rather than
            // "0".
            nebCourierCode.Text = string.Empty;
            gridEXCourierDocs.DataSource = null;

            _bRaiseEvents = true;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns imageList1, which was created with it as its container, so disposing
            // components also releases the grid's images.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXCourierDocs_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectCourierUserControl));
            label32 = new System.Windows.Forms.Label();
            gridEXCourierDocs = new Janus.Windows.GridEX.GridEX();
            imageList1 = new System.Windows.Forms.ImageList(components);
            btnRefrenceNewDocToCourier0 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            label31 = new System.Windows.Forms.Label();
            lblCourierReminderState = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            nebCourierCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            cmbCourier = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            label29 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            lblReminderCredit = new System.Windows.Forms.Label();
            lblUsageCredit = new System.Windows.Forms.Label();
            lblTotalCredit = new System.Windows.Forms.Label();
            btnRefreshDocs0 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            btnOk0 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            lblCourierReminderAccount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(gridEXCourierDocs)).BeginInit();
            SuspendLayout();
            // 
            // label32
            // 
            label32.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label32.AutoSize = true;
            label32.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label32.ForeColor = System.Drawing.Color.MediumBlue;
            label32.Location = new System.Drawing.Point(120, 205);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(129, 14);
            label32.TabIndex = 69;
            label32.Text = "فاکتورهای تسویه نشده:";
            // 
            // gridEXCourierDocs
            // 
            gridEXCourierDocs.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEXCourierDocs.AlternatingColors = true;
            gridEXCourierDocs.AlternatingRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            gridEXCourierDocs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridEXCourierDocs.ColumnAutoResize = true;
            gridEXCourierDocs_DesignTimeLayout.LayoutString = resources.GetString("gridEXCourierDocs_DesignTimeLayout.LayoutString");
            gridEXCourierDocs.DesignTimeLayout = gridEXCourierDocs_DesignTimeLayout;
            gridEXCourierDocs.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridEXCourierDocs.GroupByBoxVisible = false;
            gridEXCourierDocs.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            gridEXCourierDocs.ImageList = imageList1;
            gridEXCourierDocs.LinkFormatStyle.FontUnderline = Janus.Windows.GridEX.TriState.True;
            gridEXCourierDocs.Location = new System.Drawing.Point(0, 224);
            gridEXCourierDocs.Name = "gridEXCourierDocs";
            gridEXCourierDocs.RowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(214)))));
            gridEXCourierDocs.RowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            gridEXCourierDocs.SelectedFormatStyle.BackColor = System.Drawing.Color.White;
            gridEXCourierDocs.SelectedFormatStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            gridEXCourierDocs.Size = new System.Drawing.Size(254, 117);
            gridEXCourierDocs.TabIndex = 72;
            gridEXCourierDocs.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            gridEXCourierDocs.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(gridEXCourierDocs_LinkClicked);
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "Eye.png");
            imageList1.Images.SetKeyName(1, "Delete.png");
            // 
            // btnRefrenceNewDocToCourier0
            // 
            btnRefrenceNewDocToCourier0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnRefrenceNewDocToCourier0.Image = ValvoTo.Properties.Resources.Add;
            btnRefrenceNewDocToCourier0.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnRefrenceNewDocToCourier0.ImageSize = new System.Drawing.Size(20, 20);
            btnRefrenceNewDocToCourier0.Location = new System.Drawing.Point(133, 345);
            btnRefrenceNewDocToCourier0.Name = "btnRefrenceNewDocToCourier0";
            btnRefrenceNewDocToCourier0.Size = new System.Drawing.Size(121, 30);
            btnRefrenceNewDocToCourier0.TabIndex = 2;
            btnRefrenceNewDocToCourier0.Tag = "N";
            btnRefrenceNewDocToCourier0.Text = "ارجای فاکتور جدید";
            btnRefrenceNewDocToCourier0.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnRefrenceNewDocToCourier0.Click += new System.EventHandler(btnRefrenceNewDocToCourier_Click);
            // 
            // label31
            // 
            label31.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(225, 50);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(24, 13);
            label31.TabIndex = 82;
            label31.Text = "نام:";
            // 
            // lblCourierReminderState
            // 
            lblCourierReminderState.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblCourierReminderState.Location = new System.Drawing.Point(2, 85);
            lblCourierReminderState.Name = "lblCourierReminderState";
            lblCourierReminderState.Size = new System.Drawing.Size(67, 15);
            lblCourierReminderState.TabIndex = 80;
            lblCourierReminderState.Text = "---";
            // 
            // label30
            // 
            label30.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(181, 86);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(68, 13);
            label30.TabIndex = 79;
            label30.Text = "مانده حساب:";
            // 
            // nebCourierCode
            // 
            nebCourierCode.AllowDot = false;
            nebCourierCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            nebCourierCode.IsForce = false;
            nebCourierCode.IsNumber = true;
            nebCourierCode.IsPhone = false;
            nebCourierCode.Location = new System.Drawing.Point(149, 18);
            nebCourierCode.MaxLength = 30;
            nebCourierCode.Name = "nebCourierCode";
            nebCourierCode.Property = null;
            nebCourierCode.RaiseEvent = true;
            nebCourierCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebCourierCode.Size = new System.Drawing.Size(72, 21);
            nebCourierCode.TabIndex = 0;
            nebCourierCode.Text = "0";
            nebCourierCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            nebCourierCode.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebCourierCode.KeyPress += new KeyPressEventHandler(nebCourierCode_KeyPress);
            nebCourierCode.Leave += nebCourierCode_Leave;
            // 
            // cmbCourier
            // 
            cmbCourier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbCourier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbCourier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbCourier.FormattingEnabled = true;
            cmbCourier.IsForce = false;
            cmbCourier.Location = new System.Drawing.Point(17, 47);
            cmbCourier.Name = "cmbCourier";
            cmbCourier.Property = null;
            cmbCourier.Size = new System.Drawing.Size(204, 21);
            cmbCourier.TabIndex = 1;
            cmbCourier.SelectedIndexChanged += new System.EventHandler(cmbCourier_SelectedIndexChanged);
            // 
            // label29
            // 
            label29.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(227, 20);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(22, 13);
            label29.TabIndex = 76;
            label29.Text = "کد:";
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(197, 123);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(52, 13);
            label1.TabIndex = 83;
            label1.Text = "کل اعتبار:";
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(148, 146);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(101, 13);
            label2.TabIndex = 84;
            label2.Text = "اعتبار استفاده شده:";
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(162, 169);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(87, 13);
            label3.TabIndex = 85;
            label3.Text = "اعتبار باقی مانده:";
            // 
            // lblReminderCredit
            // 
            lblReminderCredit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblReminderCredit.Location = new System.Drawing.Point(65, 169);
            lblReminderCredit.Name = "lblReminderCredit";
            lblReminderCredit.Size = new System.Drawing.Size(84, 13);
            lblReminderCredit.TabIndex = 88;
            lblReminderCredit.Text = "0";
            lblReminderCredit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUsageCredit
            // 
            lblUsageCredit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblUsageCredit.Location = new System.Drawing.Point(65, 146);
            lblUsageCredit.Name = "lblUsageCredit";
            lblUsageCredit.Size = new System.Drawing.Size(84, 13);
            lblUsageCredit.TabIndex = 87;
            lblUsageCredit.Text = "0";
            lblUsageCredit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalCredit
            // 
            lblTotalCredit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblTotalCredit.Location = new System.Drawing.Point(65, 123);
            lblTotalCredit.Name = "lblTotalCredit";
            lblTotalCredit.Size = new System.Drawing.Size(84, 13);
            lblTotalCredit.TabIndex = 86;
            lblTotalCredit.Text = "0";
            lblTotalCredit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRefreshDocs0
            // 
            btnRefreshDocs0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnRefreshDocs0.Image = Properties.Resources.Refresh;
            btnRefreshDocs0.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnRefreshDocs0.ImageSize = new System.Drawing.Size(20, 20);
            btnRefreshDocs0.Location = new System.Drawing.Point(0, 345);
            btnRefreshDocs0.Name = "btnRefreshDocs0";
            btnRefreshDocs0.Size = new System.Drawing.Size(121, 30);
            btnRefreshDocs0.TabIndex = 3;
            btnRefreshDocs0.Tag = "N";
            btnRefreshDocs0.Text = "به روز رسانی";
            btnRefreshDocs0.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnRefreshDocs0.Click += btnRefreshDocs_Click;
            // 
            // btnOk0
            // 
            btnOk0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnOk0.Image = Properties.Resources.OK;
            btnOk0.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnOk0.ImageSize = new System.Drawing.Size(20, 20);
            btnOk0.Location = new System.Drawing.Point(133, 345);
            btnOk0.Name = "btnOk0";
            btnOk0.Size = new System.Drawing.Size(121, 30);
            btnOk0.TabIndex = 2;
            btnOk0.Tag = "N";
            btnOk0.Text = "تایید";
            btnOk0.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            btnOk0.Click += btnOk_Click;
            // 
            // lblCourierReminderAccount
            // 
            lblCourierReminderAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblCourierReminderAccount.Location = new System.Drawing.Point(65, 86);
            lblCourierReminderAccount.Name = "lblCourierReminderAccount";
            lblCourierReminderAccount.Size = new System.Drawing.Size(110, 13);
            lblCourierReminderAccount.TabIndex = 94;
            lblCourierReminderAccount.Text = "0";
            lblCourierReminderAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SelectCourierUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(251)))), ((int)(((byte)(204)))));
            Controls.Add(lblCourierReminderAccount);
            Controls.Add(lblReminderCredit);
            Controls.Add(lblUsageCredit);
            Controls.Add(lblTotalCredit);
            Controls.Add(label3);
            Controls.Add(label1);
            Controls.Add(label31);
            Controls.Add(lblCourierReminderState);
            Controls.Add(label30);
            Controls.Add(nebCourierCode);
            Controls.Add(cmbCourier);
            Controls.Add(label29);
            Controls.Add(gridEXCourierDocs);
            Controls.Add(label32);
            Controls.Add(label2);
            Controls.Add(btnOk0);
            Controls.Add(btnRefrenceNewDocToCourier0);
            Controls.Add(btnRefreshDocs0);
            MinimumSize = new System.Drawing.Size(255, 381);
            Name = "SelectCourierUserControl";
            Size = new System.Drawing.Size(255, 381);
            Load += new System.EventHandler(SelectCourierUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(gridEXCourierDocs)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
        #endregion
    }
}
