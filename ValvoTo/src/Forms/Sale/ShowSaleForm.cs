/*
 * Lists sale invoices or sale orders in a master/detail grid, filtered by date, customer, good,
 * cash or document number, and shows the sale total, an optional profit figure and customer
 * balances. From the selected document, the user can open, edit, return, delete, print or pick it.
 * The constructor fixes the mode: orders, invoices, or a pick mode that shows only the select
 * panel and hands the result back through SelectedHeaderID or SelectedIDs. Almost every action
 * first resolves the current grid row to an invoice header through HeaderID, and after an editor
 * dialog closes the list is rebuilt by clicking btnShow again. Printing runs on new threads that
 * read data left in instance fields or a static property, so that data must be in place before
 * each thread starts.
 */
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Labeling;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Moein;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Sale;
using ExtendedGridEX;
using Janus.Data;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MyStrings = ValvoTo.Properties.MyStrings;

namespace ValvoTo.Forms.Sale
{
	/// <summary>
	/// Two static fields keep at most one non-dialog instance per mode. The other fields are the
	/// designer's controls plus the state handed between handlers and print threads.
	/// </summary>
	public class ShowSaleForm : ForInheritForm
	{
		/// <summary>
		/// Parameterless and void to match DoPrint, so DoPrint can pass itself to Invoke.
		/// </summary>
		private delegate void SetTextCallback();

		/// <summary>
		/// Order-mode instance handed out by Constructor(true) and cleared by OnClosed.
		/// </summary>
		private static ShowSaleForm _showSaleOrdersFormInstance;

		/// <summary>
		/// Invoice-mode instance handed out by Constructor(false) and cleared by OnClosed.
		/// </summary>
		private static ShowSaleForm _showSaleFormInstance;

		/// <summary>
		/// Chooses whether the SaleHeaderDocClass queries read orders or invoices, whether profit
		/// is computed, and which static field OnClosed clears. Pick mode always stores false here.
		/// </summary>
		private readonly bool _isOrder;

		private Label label1;

		private Label label2;

		private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;

		private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;

		private ExtendedGridEXView extendedGridEXView1;

		private Panel panel1;

		private MyJanusButtonUserControl btnShow;

		private Label lblNotPermissionForUsers;

		private Panel panel2;

		private Label label15;

		private MyNumberEditBoxUserControl nebReminderSupplierAccount;

		private Label label32;

		private Label lblSupplierState;

		private MyCheckedBoxUserControl chkCustomer;

		private MyCheckedBoxUserControl chkDate;

		private MyCheckedBoxUserControl chkGood;

		private MyJanusButtonUserControl btnReturnInvoice;

		private MyNumberEditBoxUserControl nebCustomersCode;

		private Panel pnlNotOrder;

		private Panel pnlIsOrder;

		private MyJanusButtonUserControl btnSearch2;

		private MyJanusButtonUserControl btnDelete;

		private MyJanusButtonUserControl btnEdit;

		private MyJanusButtonUserControl btnOk;

		private MyNumberEditBoxUserControl nebDocNumber;

		private Label label3;

		private MyCheckedBoxUserControl chkDocNumber;

		private Panel pnlSelect;

		private MyJanusButtonUserControl btnSearch3;

		private MyJanusButtonUserControl btnSelect;

		private MyNumberEditBoxUserControl nebReminderAccountWithCheque;

		private Label lblReminderStateWithCheque;

		private Label label4;

		private ToolbarUserControl toolbarUserControl1;

		private MyJanusButtonUserControl btnEditInvoice;

		private GoodTextBoxUserControl goodTextBoxUserControl1;

		private Label label6;

		private MyNumberEditBoxUserControl nebProfitAndLossess;

		private Label label5;

		private ListTextBoxUserControl txtCustomers;

		private MyJanusButtonUserControl btnDeleteInvoice;

		private Splitter splitter1;

		private Label label7;

		private MyNumberEditBoxUserControl nebTotalSale;

		private Label label8;

		private UIButton btnPrintStoreExit;

		private MyJanusButtonUserControl btnShowLog;

		private RadioButton rdoAverage;

		private RadioButton rdoLastBuyPrice;

		private MyCheckedBoxUserControl chkProfit;

		private UIButton btnPrintGoodsLabel;

		private UIButton btnPrintFactor;

		private MyCheckedBoxUserControl chkCash;

		private MyComboBoxUserControl cmbCash;

		private Label label12;

		/// <summary>
		/// Set only by btnSelect_Click in single-pick mode. It stays Guid.Empty if the form closes
		/// any other way.
		/// </summary>
		public Guid SelectedHeaderID => _selectedHeaderID;

		/// <summary>
		/// Stays null until btnSelect_Click runs in checkbox mode, then holds the boxed HeaderID
		/// Guid of each ticked row.
		/// </summary>
		public ArrayList SelectedIDs
		{
			get;
			set;
		}

		/// <summary>
		/// Changed only by goodTextBoxUserControl1_GoodSelected. btnShow_Click reads it only while
		/// chkGood is checked, so a stale value has no effect while the good filter is off.
		/// </summary>
		private Guid _goodID = Guid.Empty;

		private Guid _selectedHeaderID;

		/// <summary>
		/// Filled by btnPrintFactor_Click before the print thread starts and read by DoPrint on the
		/// UI thread.
		/// </summary>
		private SaleInvoicePrintFieldsClass _saleInvoicePrintFields;

		/// <summary>
		/// Passed to SetGrid so the grid shows selection checkboxes. It also switches
		/// btnSelect_Click between single-header and multi-row selection.
		/// </summary>
		private bool _showCheckBoxes;

		/// <summary>
		/// Read once in the Load handler. A regular or kiosk customer, or Guid.Empty, leaves the
		/// default date filter in place.
		/// </summary>
		private Guid _defaultCustomer;

		/// <summary>
		/// Dialog instances are never stored in the static fields, so OnClosed leaves those fields
		/// alone for them.
		/// </summary>
		private bool _isDialog;

		/// <summary>
		/// Detail lines for the label print thread. They are cleared and refilled on each
		/// label-print click.
		/// </summary>
		private DataTable _dtDocDetailsForLabelPrint;

		/// <summary>
		/// Customer of the invoice whose labels are printed. It stays Empty when the header's
		/// CustomerID does not parse.
		/// </summary>
		private Guid _customerIDForLabelPrint;

		/// <summary>
		/// SequenceDocNumber of that invoice as text. It is passed to each printed label.
		/// </summary>
		private string _savedDocNumberForLabelPrint;

		private IContainer components;

		/// <summary>
		/// Opening for search forces _isOrder to false and shows only the selection panel. The
		/// title and the permission text still follow isOrder.
		/// </summary>
		public ShowSaleForm(bool isOrder, bool OpenForSearch, bool showCheckBoxes, Guid defaultCustomer, bool isDialog)
		{
			// Must run first, because every following line reads or sets controls that it creates.
			this.InitializeComponent();
			this._showCheckBoxes = showCheckBoxes;
			this._defaultCustomer = defaultCustomer;
			this._isDialog = isDialog;
			if (OpenForSearch)
			{
				this._isOrder = false;
				this.pnlSelect.Visible = true;
				this.pnlIsOrder.Visible = false;
				this.pnlNotOrder.Visible = false;
			}
			else
			{
				this.pnlSelect.Visible = false;
				this.pnlIsOrder.Visible = isOrder;
				this.pnlNotOrder.Visible = !isOrder;
				this._isOrder = isOrder;
			}
			if (isOrder)
			{
				this.Text = "لیست سفارشات فروش";
				this.lblNotPermissionForUsers.Text = "شما اجازه دیدن سفارشات فروش را ندارید";
			}
			else
			{
				this.Text = "فاکتورهای فروش";
				this.lblNotPermissionForUsers.Text = "شما اجازه دیدن فاکتورهای فروش را ندارید";
			}
			// Subscribed here, after the grid exists, so clicks on a link column open the cheque
			// documents of the selected invoice.
			this.extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
		}

		/// <summary>
		/// Keeps one open list per mode. A repeat call brings the existing window forward instead
		/// of creating another. OnClosed clears the field, so the next call builds a new one.
		/// </summary>
		public static ShowSaleForm Constructor(bool isOrder)
		{
			if (isOrder)
			{
				// A new instance is returned without being shown, and showing it is left to the
				// caller. An existing one is only activated and returned as is.
				if (_showSaleOrdersFormInstance == null)
				{
					_showSaleOrdersFormInstance = new ShowSaleForm(true, false, false, Guid.Empty, false);
				}
				else
				{
					_showSaleOrdersFormInstance.Activate();
				}
				return _showSaleOrdersFormInstance;
			}
			if (_showSaleFormInstance == null)
			{
				_showSaleFormInstance = new ShowSaleForm(false, false, false, Guid.Empty, false);
			}
			else
			{
				_showSaleFormInstance.Activate();
			}
			return _showSaleFormInstance;
		}

		private void ShowSaleOrdersForm_Load(object sender, EventArgs e)
		{
			// Both pickers start at the current moment, so the first date-filtered search covers a
			// single day.
			this.pccFrom.CurrentDate = (this.pccTo.CurrentDate = DateTime.Now);
			// Without this permission, the cash filter and its list are disabled and no cash list
			// is loaded.
			if (CheckUserPermission.CheckPermission(ClassesNameEnum.SelectCashInSaleReports, UserAllowsEnum.AllowSelect, "انتخاب صندوق", showMessage: false))
			{
				// ValueMember is CashID, so a selected item yields a Guid in SelectedValue, which
				// is what btnShow_Click checks before applying the cash filter.
				this.cmbCash.DataSource = CashClass.GetAllCash(false, false);
				this.cmbCash.DisplayMember = CashClass.Fields.CashName.ToString();
				this.cmbCash.ValueMember = CashClass.Fields.CashID.ToString();
			}
			else
			{
				// Disabling chkCash also keeps cmbCash disabled, because only
				// chkCash_CheckedChanged would turn the combo back on.
				this.chkCash.Enabled = (this.cmbCash.Enabled = false);
			}
			// The regular and kiosk customers are not treated as a default filter. For any other
			// customer, the form switches from the date filter to that customer and runs a search
			// at once. Setting the checkboxes first fires Allchk_CheckedChanged, which enables the
			// customer fields before they are filled.
			if (this._defaultCustomer != Guid.Empty && this._defaultCustomer != BaseObjects.RegularCustomerID && this._defaultCustomer != BaseObjects.KioskCustomerID)
			{
				this.chkDate.Checked = false;
				this.chkCustomer.Checked = true;
				this.txtCustomers.SelectedID = this._defaultCustomer;
				this.txtCustomers.Text = CSClass.GetCSName(this._defaultCustomer);
				// Runs the search at once with only the customer filter, because the date filter
				// was switched off two lines above.
				this.btnShow.PerformClick();
			}
			// Without profit permission, the profit option is unchecked and locked, and the label
			// says why.
			if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss, UserAllowsEnum.AllowSelect))
			{
				this.label6.Text = this.label6.Text + "(شما اجازه دیدن سود و زیان را ندارید!)";
				this.chkProfit.Checked = (this.chkProfit.Enabled = false);
			}
		}

		private void btnShow_Click(object sender, EventArgs e)
		{
			// Both totals are reset first so that a search returning nothing, or with profit
			// hidden, never shows the previous figures.
			this.nebTotalSale.Value = decimal.Zero;
			this.nebProfitAndLossess.Value = decimal.Zero;
			// The good filter still uses _goodID below. _goodID is updated only through the
			// GoodSelected event, never read back from the box here.
			if (this.chkGood.Checked && this.goodTextBoxUserControl1.SelectedGood == null)
			{
				this.goodTextBoxUserControl1.LoadGood();
			}
			Guid cashID = Guid.Empty;
			// SelectedValue is not a Guid when no cash list was bound (no permission) or nothing
			// is selected. In that case cashID stays Empty, meaning no cash filter.
			if (this.chkCash.Checked && this.cmbCash.SelectedValue is Guid)
			{
				cashID = (Guid)this.cmbCash.SelectedValue;
			}
			DataSet dataSet = null;
			// The document-number branch uses only the number and the mode. The date, customer,
			// good and cash filters computed around it are not passed to GetDocWithDetails.
			if (this.chkDocNumber.Checked)
			{
				// The cast to long drops any fraction the box might hold. For example, 1205.9
				// searches for document 1205.
				dataSet = SaleHeaderDocClass.GetDocWithDetails((long)this.nebDocNumber.Value, this._isOrder);
				if (!this._isOrder && this.chkProfit.Checked)
				{
					// The times 0:00 and 23:59 widen the date pair to whole days. Profit is
					// computed only for invoices, never for orders.
					this.nebProfitAndLossess.Value = (decimal)SaleHeaderDocClass.MainSaleReportJustProfit(this.pccFrom.CurrentDate, 0, 0, this.pccTo.CurrentDate, 23, 59, this.chkDate.Checked, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, string.Empty, string.Empty, (long)this.nebDocNumber.Value, this.rdoLastBuyPrice.Checked, false);
				}
			}
			else
			{
				Guid csID = Guid.Empty;
				// A checked customer box with no chosen customer filters nothing, because Empty
				// stands for all customers.
				if (this.chkCustomer.Checked && this.txtCustomers.SelectedID != Guid.Empty)
				{
					csID = this.txtCustomers.SelectedID;
				}
				// Guid.Empty here means no good filter, which is also the result when chkGood is
				// on but no good was chosen.
				Guid goodID = Guid.Empty;
				if (this.chkGood.Checked)
				{
					goodID = this._goodID;
				}
				// chkDate.Checked is passed along with the date pair, so a search with the date
				// box unchecked still sends the current picker values.
				dataSet = SaleHeaderDocClass.GetDocWithDetailsByCustomerAndGood(this.pccFrom.CurrentDate, this.pccTo.CurrentDate, this.chkDate.Checked, this._isOrder, csID, goodID, false, cashID);
				// Profit needs three conditions: the profit box, a silent permission check at
				// search time, and invoice mode with a result set. The filters passed match the
				// grid query, including the cash.
				if (this.chkProfit.Checked)
				{
					if (CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss, UserAllowsEnum.AllowSelect, "سودو زیان", showMessage: false))
					{
						if (!this._isOrder && dataSet != null)
						{
							this.nebProfitAndLossess.Value = (decimal)SaleHeaderDocClass.MainSaleReportJustProfit(this.pccFrom.CurrentDate, 0, 0, this.pccTo.CurrentDate, 23, 59, this.chkDate.Checked, cashID, Guid.Empty, csID, Guid.Empty, goodID, string.Empty, string.Empty, 0L, this.rdoLastBuyPrice.Checked, false);
						}
					}
					else
					{
						// A black background marks the profit figure as withheld because the
						// permission is missing at search time.
						this.nebProfitAndLossess.BackColor = Color.Black;
					}
				}
			}
			// The grid is rebuilt before the totals are read, and a null dataSet is handed to
			// SetGrid as well.
			SaleHeaderDocClass.SetGrid(this.extendedGridEXView1, this.lblNotPermissionForUsers, dataSet, !this._isOrder, true, this._showCheckBoxes, true);
			// Tables[2] carries the sale total in its first cell. If that cell does not parse as a
			// long, the total stays 0.
			if (dataSet != null && dataSet.Tables.Count > 2 && dataSet.Tables[2].Rows.Count > 0)
			{
				// For example, a cell holding 1250000 gives a total of 1250000, while 1250000.50
				// does not parse as a long and leaves 0.
				long result = 0L;
				long.TryParse(dataSet.Tables[2].Rows[0][0].ToString(), out result);
				this.nebTotalSale.Value = result;
			}
			// Negative profit is shown red and anything else white. This also clears the black set
			// above once the permission is present.
			if (CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss, UserAllowsEnum.AllowSelect, "سودو زیان", showMessage: false))
			{
				// For example, a profit of -300 turns the box red and 0 or 300 turns it white.
				// Without permission, the colour set earlier stays.
				if (this.nebProfitAndLossess.Value < decimal.Zero)
				{
					this.nebProfitAndLossess.BackColor = Color.FromArgb(255, 65, 65);
				}
				else
				{
					this.nebProfitAndLossess.BackColor = Color.White;
				}
			}
		}

		/// <summary>
		/// Raised by the customer box when a customer is picked, and also called directly after a
		/// code lookup. With Guid.Empty, only the code box is updated and the balances keep their
		/// old values.
		/// </summary>
		private void txtCustomers_ItemSelected(Guid id, string code)
		{
			if (id != Guid.Empty)
			{
				long remAccount = 0L;
				string accountState = string.Empty;
				// Fills remAccount and accountState through ref parameters. The state text goes
				// straight to lblSupplierState.
				MoeinClass.GetReminderAccount(DBTables.CS, id, ref remAccount, ref accountState, false);
				// The balance is shown as an absolute value. The sign is carried by the state text
				// instead.
				this.nebReminderSupplierAccount.Text = Math.Abs(remAccount).ToString();
				this.lblSupplierState.Text = accountState;
				// The open cheque sum is fetched before the clamp below, so it is added to the
				// clamped balance and not to the raw one.
				long sumCheques = CSClass.Get_GetChequeAmount(id);
				if (remAccount < 0)
				{
					remAccount = 0L;
				}
				// Clamping a negative balance to zero before adding cheques keeps a creditor
				// balance from cancelling out open cheques. For example, -500 and cheques of 300
				// give 300 (Debtor), while 200 and 300 give 500. After the clamp, Creditor can
				// show only when the cheque sum itself is negative.
				long allRemAccount = remAccount + sumCheques;
				this.nebReminderAccountWithCheque.Text = Math.Abs(allRemAccount).ToString();
				// The three tests exclude one another, so exactly one state text is written for
				// every sum.
				if (allRemAccount < 0)
				{
					this.lblReminderStateWithCheque.Text = MyStrings.Default.Creditor;
				}
				if (allRemAccount == 0)
				{
					this.lblReminderStateWithCheque.Text = MyStrings.Default.Settle;
				}
				if (allRemAccount > 0)
				{
					this.lblReminderStateWithCheque.Text = MyStrings.Default.Debtor;
				}
			}
			// Written even when id is Empty, so the code box always reflects the code the event
			// passed.
			this.nebCustomersCode.Text = code;
		}

		private void nebCustomerCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter looks the customer up by numeric code. The balances are filled by calling the
			// selection handler directly. An unknown code clears the name and resets the balances
			// to zero and "---".
			if (e.KeyChar == '\r')
			{
				Guid customerID = CSClass.GetCustomerID((long)this.nebCustomersCode.Value);
				if (customerID != Guid.Empty)
				{
					// ItemType is set to Customers before the ID and name are assigned, so the box
					// treats the lookup result as a customer.
					this.txtCustomers.ItemType = ListTextBoxUserControl.ItemTypeEnum.Customers;
					this.txtCustomers.SelectedID = customerID;
					this.txtCustomers.Text = CSClass.GetCSName(customerID);
					// The code text from the box is passed on, so the handler writes the same code
					// back.
					this.txtCustomers_ItemSelected(customerID, this.nebCustomersCode.Text);
				}
				else
				{
					this.txtCustomers.Text = string.Empty;
					this.nebReminderSupplierAccount.Value = (this.nebReminderAccountWithCheque.Value = decimal.Zero);
					this.lblReminderStateWithCheque.Text = (this.lblSupplierState.Text = "---");
				}
			}
		}

		private void goodTextBoxUserControl1_GoodSelected(Good good)
		{
			// The good is reset first, so clearing the good box also clears the good filter.
			this._goodID = Guid.Empty;
			if (good != null)
			{
				this._goodID = good.GoodID;
			}
		}

		private void btnReturnInvoice_Click(object sender, EventArgs e)
		{
			// Permission is checked only once a header is selected, so no message appears when
			// nothing is selected.
			Guid headerID = this.HeaderID();
			// With nothing selected the button does nothing, with no message.
			if (headerID != Guid.Empty)
			{
				if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleReturnHeader, UserAllowsEnum.AllowInsert, "مرجوعی از فروش"))
				{
					return;
				}
				// The return form is modal and disposed once closed. The list is not refreshed
				// afterwards.
				SaleReturnDocForm saleReturnDocForm = new SaleReturnDocForm(headerID)
				{
					WindowState = FormWindowState.Maximized
				};
				saleReturnDocForm.ShowDialog();
				saleReturnDocForm.Dispose();
			}
		}

		/// <summary>
		/// Search button of the order panel. It reuses btnShow_Click so every mode runs the same
		/// search.
		/// </summary>
		private void btnSearch2_Click(object sender, EventArgs e)
		{
			this.btnShow.PerformClick();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// In order mode, the update permission is checked before any row is looked at, so the
			// refusal message appears even with nothing selected.
			if (this._isOrder && !CheckUserPermission.CheckPermission(ClassesNameEnum.SaleOrderDoc, UserAllowsEnum.AllowUpdate, "سفارش فروش"))
			{
				return;
			}
			Guid headerID = this.HeaderID();
			if (headerID != Guid.Empty)
			{
				// Opens the same sale editor as btnEdit_Click, with different arguments and a
				// different title. The list is refreshed after the dialog closes.
				ShowUserControlForm showSaleForm = new ShowUserControlForm(new SaleUserControl(false, headerID, false, true, true), "فاکتور فروش")
				{
					WindowState = FormWindowState.Maximized
				};
				showSaleForm.ShowDialog();
				showSaleForm.Dispose();
				// After this refresh the earlier selection is not restored, unlike in
				// btnEdit_Click.
				this.btnShow.PerformClick();
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// Same permission gate as btnOk_Click, applied only in order mode.
			if (this._isOrder && !CheckUserPermission.CheckPermission(ClassesNameEnum.SaleOrderDoc, UserAllowsEnum.AllowUpdate, "سفارش فروش"))
			{
				return;
			}
			Guid headerID = this.HeaderID();
			if (headerID != Guid.Empty)
			{
				ShowUserControlForm showSaleForm = new ShowUserControlForm(new SaleUserControl(true, headerID, false, true, false), "سفارش فروش")
				{
					WindowState = FormWindowState.Maximized
				};
				showSaleForm.ShowDialog();
				showSaleForm.Dispose();
				this.btnShow.PerformClick();
				try
				{
					// The rows are refreshed, so the edited header is found again by comparing
					// HeaderID text without regard to case. Any exception leaves the selection
					// wherever the refresh put it.
					for (int i = 0; i < this.extendedGridEXView1.MainGridEX.RowCount; i++)
					{
						if (this.extendedGridEXView1.MainGridEX.GetRow(i).Cells[SaleHeaderDocClass.Fields.HeaderID.ToString()].Value.ToString().ToUpper() == headerID.ToString().ToUpper())
						{
							this.extendedGridEXView1.MainGridEX.MoveToRowIndex(i);
							break;
						}
					}
				}
				catch
				{
				}
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			Guid headerID = this.HeaderID();
			// The confirmation is asked only after a header is resolved. An empty selection
			// returns silently.
			if (headerID != Guid.Empty && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("سفارش"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The list is refreshed only on success. Otherwise the returned message is shown,
				// or a generic one when it is empty.
				MethodReturn methodReturn = SaleHeaderDocClass.DeleteOrder(headerID);
				if (methodReturn.WorkProperly)
				{
					this.btnShow.PerformClick();
				}
				else if (!string.IsNullOrEmpty(methodReturn.Message))
				{
					MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Exclamation);
				}
				else
				{
					MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Exclamation);
				}
			}
		}

		private void btnDeleteInvoice_Click(object sender, EventArgs e)
		{
			// Delete permission is checked before the selection, so a user without it gets the
			// message even with no row chosen.
			if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowDelete, "فاکتور فروش"))
			{
				return;
			}
			GridEXRow parentRow = null;
			// HeaderID walks from a detail line up to its invoice, so deleting while a detail line
			// is current deletes the whole invoice.
			Guid headerIDByParentRow = this.HeaderID(ref parentRow);
			if (headerIDByParentRow != Guid.Empty && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("فاکتور"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The invoice delete runs with ignorePwd set. A failure is reported the same way
				// as for order deletion.
				MethodReturn methodReturn = SaleHeaderDocClass.DeleteInvoice(headerIDByParentRow, true, false, true);
				if (methodReturn.WorkProperly)
				{
					this.btnShow.PerformClick();
				}
				else if (!string.IsNullOrEmpty(methodReturn.Message))
				{
					MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Exclamation);
				}
				else
				{
					MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Exclamation);
				}
			}
		}

		private void txtCustomers_TextChanged()
		{
			// A blank customer name resets the code, both balances and their state labels.
			if (this.txtCustomers.Text.Trim() == string.Empty)
			{
				this.nebCustomersCode.Value = decimal.Zero;
				this.nebReminderSupplierAccount.Value = (this.nebReminderAccountWithCheque.Value = decimal.Zero);
				this.lblReminderStateWithCheque.Text = (this.lblSupplierState.Text = "---");
			}
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			try
			{
				// In single-pick mode, the form closes only if a header row is selected. The
				// caller reads SelectedHeaderID.
				if (!this._showCheckBoxes)
				{
					this._selectedHeaderID = this.HeaderID();
					if (this._selectedHeaderID != Guid.Empty)
					{
						this.Close();
					}
					return;
				}
				// In checkbox mode, rows count when their "Select" cell parses as true. The form
				// closes even when none are ticked, leaving SelectedIDs empty. On an exception the
				// error is logged and the form stays open.
				this.SelectedIDs = new ArrayList();
				GridEXRow[] rows = this.extendedGridEXView1.MainGridEX.GetRows();
				foreach (GridEXRow gridEXRow in rows)
				{
					bool result = false;
					if (gridEXRow.Cells["Select"].Value != null)
					{
						bool.TryParse(gridEXRow.Cells["Select"].Value.ToString(), out result);
					}
					if (result)
					{
						// The cell value is cast straight to Guid. A value of any other type
						// throws, the catch below logs it, and the form stays open.
						this.SelectedIDs.Add((Guid)gridEXRow.Cells[BuyHeaderDocClass.Fields.HeaderID.ToString()].Value);
					}
				}
				this.Close();
			}
			catch (Exception ex)
			{
				LogExceptions.LogThis("ShowBuyDoc", "Select", ex, showMessage: true);
			}
		}

		private void btnSearch3_Click(object sender, EventArgs e)
		{
			// Search button of the pick panel, with the same behaviour as btnShow.
			this.btnShow.PerformClick();
		}

		/// <summary>
		/// Order of refusals: update permission (invoices only), then a closed cash document for
		/// the linked receipt, then an existing return. Only after all three does the editor open.
		/// The grid is refreshed afterwards and the edited row reselected.
		/// </summary>
		private void btnEditInvoice_Click(object sender, EventArgs e)
		{
			Guid headerID = this.HeaderID();
			if (headerID != Guid.Empty)
			{
				if (!this._isOrder && !CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc, UserAllowsEnum.AllowUpdate, "فاکتور فروش"))
				{
					return;
				}
				// Returns the linked GetMoney document, not a cash ID. Guid.Empty skips the
				// closed-document check entirely.
				Guid byCashID = GetByCashID(headerID);
				if (byCashID != Guid.Empty)
				{
					DataTable getMoney = GetMoneyClass.GetGetMoney(byCashID);
					// The closed-document check runs only when CashDocID holds a Guid. A DBNull
					// cell fails the is test and editing continues.
					if (getMoney != null && getMoney.Rows.Count > 0 && getMoney.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()] != null && getMoney.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()] is Guid && CashDocClass.CashDocIsClosed((Guid)getMoney.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()]))
					{
						MyMessageBox.Show("سند صندوق مربوط به این فاکتور بسته شده و شما مجاز به ویرایش آن نیستید", "هشدار", MyMessageBoxIcon.Warning);
						return;
					}
				}
				// Checked only after the cash-document test passes, so an invoice that is both
				// returned and tied to a closed cash document shows only the cash warning.
				if (SaleReturnHeaderClass.IsReturn(headerID))
				{
					MyMessageBox.Show("این فاکتور مرجوع شده و امکان ویرایش آن وجود ندارد", "هشدار", MyMessageBoxIcon.Warning);
					return;
				}
				ShowUserControlForm showSaleForm = new ShowUserControlForm(new SaleUserControl(false, headerID, true, true, false), "ویرایش فاکتور")
				{
					WindowState = FormWindowState.Maximized
				};
				showSaleForm.ShowDialog();
				showSaleForm.Dispose();
				this.btnShow.PerformClick();
				try
				{
					// Reselects the edited invoice the same way btnEdit_Click does.
					for (int i = 0; i < this.extendedGridEXView1.MainGridEX.RowCount; i++)
					{
						if (this.extendedGridEXView1.MainGridEX.GetRow(i).Cells[SaleHeaderDocClass.Fields.HeaderID.ToString()].Value.ToString().ToUpper() == headerID.ToString().ToUpper())
						{
							this.extendedGridEXView1.MainGridEX.MoveToRowIndex(i);
							break;
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Opens the cheque documents linked to the selected invoice. Nothing opens when there are
		/// no linked rows. Rows without a non-empty Guid in GetChequeID are left out.
		/// </summary>
		private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
		{
			Guid headerID = this.HeaderID();
			if (headerID != Guid.Empty)
			{
				// A null result and an empty table both end the handler before any form opens.
				DataTable cheques = SaleHeaderDocClass.GetCheques(headerID);
				if (cheques == null || cheques.Rows.Count == 0)
				{
					return;
				}
				ArrayList arrayList = new ArrayList();
				for (int i = 0; i < cheques.Rows.Count; i++)
				{
					Guid getChequeID = Guid.Empty;
					// The column test guards against a result without GetChequeID. DBNull or
					// Guid.Empty cells leave getChequeID Empty, and the row is skipped.
					if (cheques.Columns[SaleHeaderDocClass.ConChequeAndSaleDocFields.GetChequeID.ToString()] != null && cheques.Rows[i][SaleHeaderDocClass.ConChequeAndSaleDocFields.GetChequeID.ToString()] is Guid && (Guid)cheques.Rows[i][SaleHeaderDocClass.ConChequeAndSaleDocFields.GetChequeID.ToString()] != Guid.Empty)
					{
						getChequeID = (Guid)cheques.Rows[i][SaleHeaderDocClass.ConChequeAndSaleDocFields.GetChequeID.ToString()];
					}
					if (getChequeID != Guid.Empty)
					{
						// Each entry pairs a cheque ID with the GetChequeDocID field, which the
						// relation form uses to tell what kind of document the ID names.
						arrayList.Add(new TBL(getChequeID, MoeinShowDetailsForm.ConFields.GetChequeDocID));
					}
				}
				// If every row was skipped, the relation form still opens, with an empty list.
				MoeinShowRelationDocsForm moeinShowRelationDocsForm = new MoeinShowRelationDocsForm(arrayList);
				moeinShowRelationDocsForm.ShowDialog();
				moeinShowRelationDocsForm.Dispose();
			}
		}

		private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			try
			{
				// Only record rows of a table that has a GoodID column (the detail lines) open the
				// good editor. Errors are swallowed.
				if (this.extendedGridEXView1.CurrentRow != null && this.extendedGridEXView1.CurrentRow.RowType == RowType.Record && this.extendedGridEXView1.CurrentRow.Table.Columns["GoodID"] != null)
				{
					// The GoodID cell is cast to Guid. A null or DBNull value throws and is
					// swallowed by the catch below.
					UpdateGoodForm updateGoodForm = new UpdateGoodForm(Good.Load((Guid)this.extendedGridEXView1.CurrentRow.Cells["GoodID"].Value), preSaleFinder: false);
					updateGoodForm.ShowDialog();
					updateGoodForm.Dispose();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The document-number filter excludes the other filters, so turning it on unchecks date,
		/// customer and good. Allchk_CheckedChanged clears chkDocNumber only when a box becomes
		/// checked, so the two handlers do not loop.
		/// </summary>
		private void chkDocNumber_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkDocNumber.Checked)
			{
				this.chkDate.Checked = (this.chkCustomer.Checked = (this.chkGood.Checked = false));
			}
			// The number box is enabled only while its filter is on, whichever way the box
			// changed.
			this.nebDocNumber.Enabled = this.chkDocNumber.Checked;
		}

		private void nebDocNumber_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter searches even while chkDocNumber is off. In that case the number is
				// ignored and the other filters apply.
				this.btnShow.PerformClick();
			}
		}

		private void Allchk_CheckedChanged(object sender, EventArgs e)
		{
			// Shared by the date, customer and good boxes. Any other sender is ignored.
			MyCheckedBoxUserControl myCheckedBoxUserControl = sender as MyCheckedBoxUserControl;
			if (myCheckedBoxUserControl == null)
			{
				return;
			}
			if (myCheckedBoxUserControl.Checked)
			{
				this.chkDocNumber.Checked = false;
			}
			// The dispatch goes by control Name, so renaming one of these checkboxes in the
			// designer stops it from enabling its inputs. For example, checking chkCustomer
			// enables both the code box and the customer box.
			string name = myCheckedBoxUserControl.Name;
			// Each filter checkbox enables only its own input controls.
			if (!(name == "chkDate"))
			{
				if (!(name == "chkCustomer"))
				{
					if (name != "chkGood")
					{
						return;
					}
					this.goodTextBoxUserControl1.Enabled = myCheckedBoxUserControl.Checked;
				}
				else
				{
					this.nebCustomersCode.Enabled = (this.txtCustomers.Enabled = myCheckedBoxUserControl.Checked);
				}
			}
			else
			{
				this.pccFrom.Enabled = (this.pccTo.Enabled = myCheckedBoxUserControl.Checked);
			}
		}

		private void btnPrintFactor_Click(object sender, EventArgs e)
		{
			Guid headerID = this.HeaderID();
			if (headerID != Guid.Empty)
			{
				// The print data combines the header with the currently selected special message,
				// read at click time.
				this._saleInvoicePrintFields = SaleInvoicePrintFieldsClass.GetSaleInvoicePrintFieldsClass(headerID, SpecialMessageClass.GetMessage(SpecialMessageClass.SelectedMessageID));
				// An invoice with no detail lines prints nothing and shows no message. The warning
				// below appears only when no header is selected.
				if (this._saleInvoicePrintFields != null && this._saleInvoicePrintFields.DtDetails != null && this._saleInvoicePrintFields.DtDetails.Rows.Count > 0)
				{
					// A thread that was just created is always Unstarted, so this check always
					// passes. DoPrint marshals straight back with Invoke, so SalesPrint runs on
					// the UI thread once this handler returns. _saleInvoicePrintFields must
					// therefore be filled before Start.
					Thread thread = new Thread(DoPrint);
					if (thread.ThreadState == ThreadState.Unstarted)
					{
						thread.Start();
					}
					// The toolbar switches to print mode right after the thread starts, without
					// waiting for the print to finish.
					this.toolbarUserControl1.Mode = ToolbarMode.Print;
				}
			}
			else
			{
				MyMessageBox.Show("لطفا ابتدا فاکتور مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
			}
		}

		private void btnPrintStoreExit_Click(object sender, EventArgs e)
		{
			Guid headerID = this.HeaderID();
			if (headerID != Guid.Empty)
			{
				// Only exceptions raised while starting the thread are swallowed here. Errors
				// inside PrintExitStore run on the new thread.
				try
				{
					// The store-exit print takes no argument, so the header is handed over through
					// this static property. It must be set before the thread starts.
					SaleHeaderDocClass.HeaderIDForStoreExitPrint = headerID;
					Thread thread = new Thread(SaleHeaderDocClass.PrintExitStore);
					if (thread.ThreadState == ThreadState.Unstarted)
					{
						thread.Start();
					}
				}
				catch
				{
				}
			}
			else
			{
				MyMessageBox.Show("لطفا ابتدا فاکتور مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
			}
		}

		private void btnPrintGoodsLabel_Click(object sender, EventArgs e)
		{
			// These fields are cleared first, so a failed lookup cannot print labels from the
			// previously chosen invoice.
			this._dtDocDetailsForLabelPrint = null;
			this._customerIDForLabelPrint = Guid.Empty;
			this._savedDocNumberForLabelPrint = string.Empty;
			Guid headerID = this.HeaderID();
			// With nothing selected, this returns silently, unlike the invoice and store-exit
			// prints.
			if (headerID != Guid.Empty)
			{
				DataSet docWithDetails = SaleHeaderDocClass.GetDocWithDetails(headerID);
				if (docWithDetails != null && docWithDetails.Tables.Count > 1)
				{
					// Table 0 holds the header row and table 1 the detail lines. If CustomerID
					// does not parse, TryParse leaves the customer Empty.
					Guid.TryParse(docWithDetails.Tables[0].Rows[0][SaleHeaderDocClass.Fields.CustomerID.ToString()].ToString(), out this._customerIDForLabelPrint);
					this._savedDocNumberForLabelPrint = docWithDetails.Tables[0].Rows[0][SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()].ToString();
					this._dtDocDetailsForLabelPrint = docWithDetails.Tables[1];
					// Started only after all three fields are set, because DoLabelPrint copies
					// them when it begins.
					Thread thread = new Thread(DoLabelPrint);
					thread.Start();
				}
			}
		}

		private void btnShowLog_Click(object sender, EventArgs e)
		{
			Guid headerID = this.HeaderID();
			if (headerID != Guid.Empty)
			{
				new ShowDeletedSaleForm(headerID, true, false, true)
				{
					WindowState = FormWindowState.Maximized
				}.ShowDialog();
			}
		}

		private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
		{
			// Closing runs OnClosed, which in non-dialog mode disposes this form and clears its
			// static field.
			this.Close();
		}

		private void chkCash_CheckedChanged(object sender, EventArgs e)
		{
			// Load may have disabled chkCash, and then this handler never runs from the user, so
			// the combo stays off.
			this.cmbCash.Enabled = this.chkCash.Checked;
		}

		/// <summary>
		/// Convenience overload for callers that do not need the row that was used.
		/// </summary>
		private Guid HeaderID()
		{
			GridEXRow parentRow = null;
			return this.HeaderID(ref parentRow);
		}

		/// <summary>
		/// Finds the invoice header for the current grid row, or Guid.Empty when there is no record
		/// row, no HeaderID column, or the value is not a Guid. If the current table has exactly
		/// one child table, the row is already a header. Otherwise the method walks up parents to
		/// the first record row, so a detail row resolves to its invoice. parentRow receives the
		/// row that was used. Errors are logged silently and give Empty.
		/// </summary>
		private Guid HeaderID(ref GridEXRow parentRow)
		{
			try
			{
				GridEXRow gridEXRow = null;
				if (this.extendedGridEXView1.CurrentRow == null || this.extendedGridEXView1.CurrentRow.RowType != RowType.Record)
				{
					return Guid.Empty;
				}
				if (this.extendedGridEXView1.CurrentRow != null)
				{
					// A row whose table has exactly one child table is taken as a header row. Any
					// other row walks up through its parents.
					if (this.extendedGridEXView1.CurrentRow.Table.ChildTables.Count == 1)
					{
						gridEXRow = this.extendedGridEXView1.CurrentRow;
						parentRow = gridEXRow;
					}
					else
					{
						gridEXRow = this.extendedGridEXView1.CurrentRow;
						while (gridEXRow.Parent != null)
						{
							gridEXRow = gridEXRow.Parent;
							parentRow = gridEXRow;
							if (gridEXRow.RowType == RowType.Record)
							{
								break;
							}
						}
					}
				}
				// A HeaderID stored as text instead of a Guid fails the is test and yields
				// Guid.Empty.
				if (gridEXRow != null && gridEXRow.Table.Columns[SaleHeaderDocClass.Fields.HeaderID.ToString()] != null && gridEXRow.Cells[SaleHeaderDocClass.Fields.HeaderID.ToString()].Value != null && gridEXRow.Cells[SaleHeaderDocClass.Fields.HeaderID.ToString()].Value is Guid)
				{
					return (Guid)gridEXRow.Cells[SaleHeaderDocClass.Fields.HeaderID.ToString()].Value;
				}
				return Guid.Empty;
			}
			catch (Exception ex)
			{
				LogExceptions.LogThis("ShowSale", "HeaderID", ex, showMessage: false);
				return Guid.Empty;
			}
		}

		/// <summary>
		/// Thread entry point started by btnPrintFactor_Click. It reads _saleInvoicePrintFields
		/// only in the UI-thread branch.
		/// </summary>
		private void DoPrint()
		{
			try
			{
				// When called from a worker thread, this re-enters itself on the UI thread. Only
				// that second call prints.
				if (base.InvokeRequired)
				{
					SetTextCallback method = DoPrint;
					Invoke(method);
				}
				else
				{
					SaleInvoicePrintClass saleInvoicePrintClass = new SaleInvoicePrintClass();
					saleInvoicePrintClass.SalesPrint(this._saleInvoicePrintFields, true, true);
				}
			}
			catch (Exception ex)
			{
				LogExceptions.LogThis("ShowSaleForm", "DoPrint", ex, showMessage: true);
			}
		}

		/// <summary>
		/// Returns the invoice's cash. A DBNull CashID fails the cast and is logged, returning
		/// Empty.
		/// </summary>
		private static Guid GetCashID(Guid headerID)
		{
			try
			{
				SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
				DataTable dataTable = new DataTable();
				// Only the column name comes from the enum. The header ID goes in as a parameter.
				SqlDataAdapter adapter = new SqlDataAdapter("SELECT CashID FROM tblSaleHeaderDocs WHERE [" + SaleHeaderDocClass.Fields.HeaderID.ToString() + "] = @HeaderID", conn);
				adapter.SelectCommand.Parameters.AddWithValue("@HeaderID", headerID);
				adapter.SelectCommand.CommandTimeout = 999999999;
				adapter.Fill(dataTable);
				// No matching header gives Guid.Empty without any logging.
				if (dataTable.Rows.Count > 0)
				{
					return (Guid)dataTable.Rows[0][0];
				}
				return Guid.Empty;
			}
			catch (Exception ex)
			{
				LogExceptions.LogThis("ShowSaleForm", "GetCashID", ex, showMessage: true);
				return Guid.Empty;
			}
		}

		/// <summary>
		/// Returns the first GetMoney document linked to the sale, or Empty when there is none or
		/// the lookup fails. The SQL already drops null links.
		/// </summary>
		private static Guid GetByCashID(Guid headerID)
		{
			try
			{
				SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
				DataTable dataTable = new DataTable();
				SqlDataAdapter adapter = new SqlDataAdapter("SELECT GetMoneyDocID FROM tblConMoeinConsAndDocs WHERE SaleDocID = @SaleDocID AND GetMoneyDocID IS NOT NULL", conn);
				adapter.SelectCommand.Parameters.AddWithValue("@SaleDocID", headerID);
				adapter.Fill(dataTable);
				// Only the first returned row is read, and a non-Guid value in it also gives
				// Empty.
				if (dataTable.Rows.Count > 0 && dataTable.Rows[0][0] is Guid)
				{
					return (Guid)dataTable.Rows[0][0];
				}
				return Guid.Empty;
			}
			catch (Exception ex)
			{
				LogExceptions.LogThis("ShowSaleForm", "GetByCashID", ex, showMessage: true);
				return Guid.Empty;
			}
		}

		/// <summary>
		/// Returns an empty table when the sale has no cheque links, and null when the query fails.
		/// </summary>
		public static DataTable GetCheques(Guid headerID)
		{
			try
			{
				SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
				DataTable cheques = new DataTable();
				// Selects every column, so callers can look for GetChequeID by name in the result.
				SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM tblConChequeAndSaleDoc WHERE [" + SaleHeaderDocClass.ConChequeAndSaleDocFields.SaleDocID.ToString() + "] = @SaleDocID", conn);
				adapter.SelectCommand.Parameters.AddWithValue("@SaleDocID", headerID);
				adapter.Fill(cheques);
				return cheques;
			}
			catch (Exception ex)
			{
				LogExceptions.LogThis("ShowSaleForm", "GetCheques", ex, showMessage: true);
				return null;
			}
		}

		/// <summary>
		/// No customer name is printed for the regular or kiosk customer. Rows whose GoodID does
		/// not parse are skipped. The invoice is read from the fields once, at the start, because
		/// another click clears and refills them while this thread is still printing.
		/// </summary>
		private void DoLabelPrint()
		{
			DataTable dtDocDetails = this._dtDocDetailsForLabelPrint;
			Guid customerID = this._customerIDForLabelPrint;
			string savedDocNumber = this._savedDocNumberForLabelPrint;
			string cSName = string.Empty;
			if (customerID != BaseObjects.RegularCustomerID && customerID != BaseObjects.KioskCustomerID)
			{
				cSName = CSClass.GetCSName(customerID);
			}
			// Iterates over the detail lines copied at the start. Rows whose GoodID does not parse
			// print nothing.
			for (int i = 0; i < dtDocDetails.Rows.Count; i++)
			{
				// A new label printer is created for every row, including the rows skipped below.
				PrintLabelClass printLabelClass = new PrintLabelClass();
				if (Guid.TryParse(dtDocDetails.Rows[i]["GoodID"].ToString(), out var result))
				{
					// A Count that does not parse leaves count at 0, which the rule below turns
					// into one label.
					decimal.TryParse(dtDocDetails.Rows[i]["Count"].ToString(), out var count);
					// The count is truncated to an int, and zero becomes one, so every line prints
					// at least one label. For example, 2.7 gives 2 and 0.5 gives 1.
					int labelCount = (int)count;
					if (labelCount == 0)
					{
						labelCount = 1;
					}
					Good good = Good.Load(result);
					// The customer name and document number go to every label of the invoice. The
					// name is empty for regular and kiosk customers.
					printLabelClass.PrintLabel(good, base.CreateGraphics(), false, true, labelCount, cSName, savedDocNumber);
				}
			}
		}

		/// <summary>
		/// Only non-dialog instances are tracked in the static fields. Closing one disposes it and
		/// clears its field so Constructor creates a fresh form.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (!this._isDialog)
			{
				if (this._isOrder)
				{
					_showSaleOrdersFormInstance?.Dispose(disposing: true);
					_showSaleOrdersFormInstance = null;
					base.OnClosed(e);
				}
				else
				{
					_showSaleFormInstance?.Dispose(disposing: true);
					_showSaleFormInstance = null;
					base.OnClosed(e);
				}
			}
		}

		/// <summary>
		/// Disposes the designer's component container before the base form's own disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. chkDate starts checked while the customer, good, document-number and
		/// cash inputs start disabled, matching their unchecked boxes. rdoAverage starts checked,
		/// so profit uses the average buy price unless rdoLastBuyPrice is chosen. The order,
		/// invoice and pick panels share one spot, and the constructor makes only one of them
		/// visible. ShowSaleOrdersForm_Load is attached to Load for every mode, and the permission
		/// label starts hidden under the grid.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvoTo.Forms.Sale.ShowSaleForm));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
			this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
			this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkCash = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.cmbCash = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
			this.label12 = new System.Windows.Forms.Label();
			this.btnPrintGoodsLabel = new Janus.Windows.EditControls.UIButton();
			this.btnPrintFactor = new Janus.Windows.EditControls.UIButton();
			this.chkProfit = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.btnPrintStoreExit = new Janus.Windows.EditControls.UIButton();
			this.rdoAverage = new System.Windows.Forms.RadioButton();
			this.rdoLastBuyPrice = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.nebTotalSale = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
			this.label8 = new System.Windows.Forms.Label();
			this.txtCustomers = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
			this.label6 = new System.Windows.Forms.Label();
			this.nebProfitAndLossess = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
			this.label5 = new System.Windows.Forms.Label();
			this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
			this.nebReminderAccountWithCheque = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
			this.lblReminderStateWithCheque = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.chkDocNumber = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.nebDocNumber = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
			this.label3 = new System.Windows.Forms.Label();
			this.nebCustomersCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
			this.chkGood = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.chkCustomer = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.nebReminderSupplierAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
			this.label32 = new System.Windows.Forms.Label();
			this.lblSupplierState = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.pnlNotOrder = new System.Windows.Forms.Panel();
			this.btnShowLog = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnDeleteInvoice = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnEditInvoice = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnReturnInvoice = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.pnlSelect = new System.Windows.Forms.Panel();
			this.btnSearch3 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnSelect = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.pnlIsOrder = new System.Windows.Forms.Panel();
			this.btnSearch2 = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnDelete = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnEdit = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolbarUserControl1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1.SuspendLayout();
			this.pnlNotOrder.SuspendLayout();
			this.pnlSelect.SuspendLayout();
			this.pnlIsOrder.SuspendLayout();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new Point(936, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "از تاریخ:";
			this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(669, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "تا تاریخ:";
			this.pccFrom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 12, 15, 31, 0);
			this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
			this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
			this.pccFrom.Location = new Point(749, 11);
			this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
			this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
			this.pccFrom.Name = "pccFrom";
			this.pccFrom.Property = null;
			this.pccFrom.Size = new System.Drawing.Size(183, 20);
			this.pccFrom.TabIndex = 0;
			this.pccTo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 12, 15, 31, 0);
			this.pccTo.FormDayColor = System.Drawing.Color.Empty;
			this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
			this.pccTo.Location = new Point(482, 11);
			this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
			this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
			this.pccTo.Name = "pccTo";
			this.pccTo.Property = null;
			this.pccTo.Size = new System.Drawing.Size(183, 20);
			this.pccTo.TabIndex = 1;
			this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
			this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
			this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.extendedGridEXView1.ConvertDateTimeInShow = true;
			this.extendedGridEXView1.Dock = DockStyle.Fill;
			this.extendedGridEXView1.FilterEditorVisible = false;
			this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
			this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.extendedGridEXView1.GroupByBoxVisible = true;
			this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
			this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.extendedGridEXView1.Location = new Point(0, 0);
			this.extendedGridEXView1.Name = "extendedGridEXView1";
			this.extendedGridEXView1.PageFooterCenterText = "";
			this.extendedGridEXView1.PageHeaderCenterText = "";
			this.extendedGridEXView1.PageHeaderLeftText = "";
			this.extendedGridEXView1.PageHeaderRightText = "";
			this.extendedGridEXView1.PrintCount = 1;
			this.extendedGridEXView1.PrinterSetting = (System.Drawing.Printing.PrinterSettings)resources.GetObject("extendedGridEXView1.PrinterSetting");
			this.extendedGridEXView1.PrintPageNumber = true;
			this.extendedGridEXView1.SetLayoutAuto = true;
			this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
			this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
			this.extendedGridEXView1.ShowCommandBar = true;
			this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
			this.extendedGridEXView1.Size = new System.Drawing.Size(1003, 100);
			this.extendedGridEXView1.TabIndex = 7;
			this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
			this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(extendedGridEXView1_RowDoubleClick);
			this.panel1.Controls.Add(this.chkCash);
			this.panel1.Controls.Add(this.cmbCash);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.btnPrintGoodsLabel);
			this.panel1.Controls.Add(this.btnPrintFactor);
			this.panel1.Controls.Add(this.chkProfit);
			this.panel1.Controls.Add(this.btnPrintStoreExit);
			this.panel1.Controls.Add(this.rdoAverage);
			this.panel1.Controls.Add(this.rdoLastBuyPrice);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.nebTotalSale);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.txtCustomers);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.nebProfitAndLossess);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.goodTextBoxUserControl1);
			this.panel1.Controls.Add(this.nebReminderAccountWithCheque);
			this.panel1.Controls.Add(this.lblReminderStateWithCheque);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.chkDocNumber);
			this.panel1.Controls.Add(this.nebDocNumber);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.nebCustomersCode);
			this.panel1.Controls.Add(this.chkGood);
			this.panel1.Controls.Add(this.chkCustomer);
			this.panel1.Controls.Add(this.chkDate);
			this.panel1.Controls.Add(this.nebReminderSupplierAccount);
			this.panel1.Controls.Add(this.label32);
			this.panel1.Controls.Add(this.lblSupplierState);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.pccTo);
			this.panel1.Controls.Add(this.pccFrom);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.pnlNotOrder);
			this.panel1.Controls.Add(this.pnlSelect);
			this.panel1.Controls.Add(this.pnlIsOrder);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 50);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1003, 354);
			this.panel1.TabIndex = 0;
			this.chkCash.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkCash.AutoSize = true;
			this.chkCash.Location = new Point(333, 45);
			this.chkCash.Name = "chkCash";
			this.chkCash.Property = null;
			this.chkCash.Size = new System.Drawing.Size(143, 17);
			this.chkCash.TabIndex = 292;
			this.chkCash.Text = "صندوق در نظر گرفته شود";
			this.chkCash.UseVisualStyleBackColor = true;
			this.chkCash.CheckedChanged += new System.EventHandler(chkCash_CheckedChanged);
			this.cmbCash.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cmbCash.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCash.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCash.Enabled = false;
			this.cmbCash.FormattingEnabled = true;
			this.cmbCash.IsForce = false;
			this.cmbCash.Location = new Point(483, 41);
			this.cmbCash.Name = "cmbCash";
			this.cmbCash.Property = null;
			this.cmbCash.Size = new System.Drawing.Size(449, 21);
			this.cmbCash.TabIndex = 293;
			this.label12.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label12.AutoSize = true;
			this.label12.Location = new Point(936, 45);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(45, 13);
			this.label12.TabIndex = 294;
			this.label12.Text = "صندوق:";
			this.btnPrintGoodsLabel.Image = ValvoTo.Properties.Resources.Print;
			this.btnPrintGoodsLabel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnPrintGoodsLabel.ImageSize = new System.Drawing.Size(22, 22);
			this.btnPrintGoodsLabel.Location = new Point(12, 83);
			this.btnPrintGoodsLabel.Name = "btnPrintGoodsLabel";
			this.btnPrintGoodsLabel.Size = new System.Drawing.Size(153, 30);
			this.btnPrintGoodsLabel.TabIndex = 291;
			this.btnPrintGoodsLabel.Text = "چاپ لیبل کالاها";
			this.btnPrintGoodsLabel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnPrintGoodsLabel.Click += new System.EventHandler(btnPrintGoodsLabel_Click);
			this.btnPrintFactor.Image = ValvoTo.Properties.Resources.Print;
			this.btnPrintFactor.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnPrintFactor.ImageSize = new System.Drawing.Size(22, 22);
			this.btnPrintFactor.Location = new Point(12, 11);
			this.btnPrintFactor.Name = "btnPrintFactor";
			this.btnPrintFactor.Size = new System.Drawing.Size(153, 30);
			this.btnPrintFactor.TabIndex = 290;
			this.btnPrintFactor.Text = "چاپ مجدد فاکتور";
			this.btnPrintFactor.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnPrintFactor.Click += new System.EventHandler(btnPrintFactor_Click);
			this.chkProfit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkProfit.AutoSize = true;
			this.chkProfit.Location = new Point(337, 262);
			this.chkProfit.Name = "chkProfit";
			this.chkProfit.Property = null;
			this.chkProfit.Size = new System.Drawing.Size(139, 17);
			this.chkProfit.TabIndex = 289;
			this.chkProfit.Text = "سود و زیان محاسبه شود";
			this.chkProfit.UseVisualStyleBackColor = true;
			this.btnPrintStoreExit.Image = ValvoTo.Properties.Resources.Print;
			this.btnPrintStoreExit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnPrintStoreExit.ImageSize = new System.Drawing.Size(22, 22);
			this.btnPrintStoreExit.Location = new Point(12, 47);
			this.btnPrintStoreExit.Name = "btnPrintStoreExit";
			this.btnPrintStoreExit.Size = new System.Drawing.Size(153, 30);
			this.btnPrintStoreExit.TabIndex = 13;
			this.btnPrintStoreExit.Text = "چاپ حواله خروج از انبار";
			this.btnPrintStoreExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnPrintStoreExit.Click += new System.EventHandler(btnPrintStoreExit_Click);
			this.rdoAverage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.rdoAverage.AutoSize = true;
			this.rdoAverage.Checked = true;
			this.rdoAverage.Location = new Point(660, 288);
			this.rdoAverage.Name = "rdoAverage";
			this.rdoAverage.Size = new System.Drawing.Size(272, 17);
			this.rdoAverage.TabIndex = 288;
			this.rdoAverage.TabStop = true;
			this.rdoAverage.Text = "سود و زیان بر اساس میانگین قیمت خرید محاسبه شود";
			this.rdoAverage.UseVisualStyleBackColor = true;
			this.rdoLastBuyPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.rdoLastBuyPrice.AutoSize = true;
			this.rdoLastBuyPrice.Location = new Point(390, 288);
			this.rdoLastBuyPrice.Name = "rdoLastBuyPrice";
			this.rdoLastBuyPrice.Size = new System.Drawing.Size(264, 17);
			this.rdoLastBuyPrice.TabIndex = 287;
			this.rdoLastBuyPrice.Text = "سود و زیان بر اساس آخرین قیمت خرید محاسبه شود";
			this.rdoLastBuyPrice.UseVisualStyleBackColor = true;
			this.label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new Point(719, 233);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(24, 13);
			this.label7.TabIndex = 286;
			this.label7.Text = "ریال";
			this.nebTotalSale.AllowDot = false;
			this.nebTotalSale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.nebTotalSale.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
			this.nebTotalSale.IsForce = false;
			this.nebTotalSale.IsNumber = false;
			this.nebTotalSale.IsPhone = false;
			this.nebTotalSale.Location = new Point(749, 227);
			this.nebTotalSale.MaxLength = 30;
			this.nebTotalSale.Name = "nebTotalSale";
			this.nebTotalSale.Property = null;
			this.nebTotalSale.RaiseEvent = true;
			this.nebTotalSale.ReadOnly = true;
			this.nebTotalSale.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.nebTotalSale.Size = new System.Drawing.Size(183, 24);
			this.nebTotalSale.TabIndex = 285;
			this.nebTotalSale.Text = "0";
			this.nebTotalSale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nebTotalSale.Value = new decimal(new int[4]);
			this.label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new Point(936, 233);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(47, 13);
			this.label8.TabIndex = 284;
			this.label8.Text = "مبلغ کل:";
			this.txtCustomers.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.txtCustomers.BackColor = System.Drawing.Color.Transparent;
			this.txtCustomers.CheckActivity = false;
			this.txtCustomers.Enabled = false;
			this.txtCustomers.FindMoreThanOne = false;
			this.txtCustomers.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
			this.txtCustomers.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers;
			this.txtCustomers.Location = new Point(749, 72);
			this.txtCustomers.Name = "txtCustomers";
			this.txtCustomers.OpenUp = false;
			this.txtCustomers.RaiseEvent = false;
			this.txtCustomers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtCustomers.SearchAnotherSupplier = false;
			this.txtCustomers.SearchPersonel = true;
			this.txtCustomers.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtCustomers.Size = new System.Drawing.Size(145, 26);
			this.txtCustomers.TabIndex = 283;
			this.txtCustomers.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(txtCustomers_ItemSelected);
			this.txtCustomers.TextChange += new ValvoTo.UserControls.Global.ItemTextChangeEventHandler(txtCustomers_TextChanged);
			this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new Point(500, 264);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(243, 16);
			this.label6.TabIndex = 282;
			this.label6.Text = "ریال";
			this.nebProfitAndLossess.AllowDot = false;
			this.nebProfitAndLossess.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.nebProfitAndLossess.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
			this.nebProfitAndLossess.IsForce = false;
			this.nebProfitAndLossess.IsNumber = false;
			this.nebProfitAndLossess.IsPhone = false;
			this.nebProfitAndLossess.Location = new Point(749, 258);
			this.nebProfitAndLossess.MaxLength = 30;
			this.nebProfitAndLossess.Name = "nebProfitAndLossess";
			this.nebProfitAndLossess.Property = null;
			this.nebProfitAndLossess.RaiseEvent = true;
			this.nebProfitAndLossess.ReadOnly = true;
			this.nebProfitAndLossess.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.nebProfitAndLossess.Size = new System.Drawing.Size(183, 24);
			this.nebProfitAndLossess.TabIndex = 281;
			this.nebProfitAndLossess.Text = "0";
			this.nebProfitAndLossess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nebProfitAndLossess.Value = new decimal(new int[4]);
			this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new Point(936, 264);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 13);
			this.label5.TabIndex = 280;
			this.label5.Text = "سود / زیان:";
			this.goodTextBoxUserControl1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
			this.goodTextBoxUserControl1.Count = new decimal(new int[4] { 1, 0, 0, 0 });
			this.goodTextBoxUserControl1.Enabled = false;
			this.goodTextBoxUserControl1.EnabledSearchButton = true;
			this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
			this.goodTextBoxUserControl1.IsSaleForm = false;
			this.goodTextBoxUserControl1.Location = new Point(482, 127);
			this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
			this.goodTextBoxUserControl1.Price = 0L;
			this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.goodTextBoxUserControl1.SearchChattelsGood = false;
			this.goodTextBoxUserControl1.SelectedGood = null;
			this.goodTextBoxUserControl1.ShortName = false;
			this.goodTextBoxUserControl1.ShowGoodsList = true;
			this.goodTextBoxUserControl1.Size = new System.Drawing.Size(509, 71);
			this.goodTextBoxUserControl1.TabIndex = 279;
			this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(goodTextBoxUserControl1_GoodSelected);
			this.nebReminderAccountWithCheque.AllowDot = false;
			this.nebReminderAccountWithCheque.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.nebReminderAccountWithCheque.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.nebReminderAccountWithCheque.ForeColor = System.Drawing.Color.Black;
			this.nebReminderAccountWithCheque.IsForce = false;
			this.nebReminderAccountWithCheque.IsNumber = false;
			this.nebReminderAccountWithCheque.IsPhone = false;
			this.nebReminderAccountWithCheque.Location = new Point(543, 100);
			this.nebReminderAccountWithCheque.MaxLength = 30;
			this.nebReminderAccountWithCheque.Name = "nebReminderAccountWithCheque";
			this.nebReminderAccountWithCheque.Property = null;
			this.nebReminderAccountWithCheque.RaiseEvent = true;
			this.nebReminderAccountWithCheque.ReadOnly = true;
			this.nebReminderAccountWithCheque.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.nebReminderAccountWithCheque.Size = new System.Drawing.Size(122, 21);
			this.nebReminderAccountWithCheque.TabIndex = 6;
			this.nebReminderAccountWithCheque.Text = "0";
			this.nebReminderAccountWithCheque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nebReminderAccountWithCheque.Value = new decimal(new int[4]);
			this.lblReminderStateWithCheque.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblReminderStateWithCheque.Location = new Point(482, 104);
			this.lblReminderStateWithCheque.Name = "lblReminderStateWithCheque";
			this.lblReminderStateWithCheque.Size = new System.Drawing.Size(55, 15);
			this.lblReminderStateWithCheque.TabIndex = 278;
			this.lblReminderStateWithCheque.Text = "---";
			this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(669, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 13);
			this.label4.TabIndex = 277;
			this.label4.Text = "مانده + چک:";
			this.chkDocNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkDocNumber.AutoSize = true;
			this.chkDocNumber.Location = new Point(313, 204);
			this.chkDocNumber.Name = "chkDocNumber";
			this.chkDocNumber.Property = null;
			this.chkDocNumber.Size = new System.Drawing.Size(163, 17);
			this.chkDocNumber.TabIndex = 11;
			this.chkDocNumber.Text = "شماره سند در نظر گرفته شود";
			this.chkDocNumber.UseVisualStyleBackColor = true;
			this.chkDocNumber.CheckedChanged += new System.EventHandler(chkDocNumber_CheckedChanged);
			this.nebDocNumber.AllowDot = false;
			this.nebDocNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.nebDocNumber.Enabled = false;
			this.nebDocNumber.IsForce = false;
			this.nebDocNumber.IsNumber = true;
			this.nebDocNumber.IsPhone = false;
			this.nebDocNumber.Location = new Point(749, 200);
			this.nebDocNumber.MaxLength = 30;
			this.nebDocNumber.Name = "nebDocNumber";
			this.nebDocNumber.Property = null;
			this.nebDocNumber.RaiseEvent = true;
			this.nebDocNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.nebDocNumber.Size = new System.Drawing.Size(183, 21);
			this.nebDocNumber.TabIndex = 10;
			this.nebDocNumber.Text = "0";
			this.nebDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nebDocNumber.Value = new decimal(new int[4]);
			this.nebDocNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(nebDocNumber_KeyDown);
			this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new Point(936, 203);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 13);
			this.label3.TabIndex = 272;
			this.label3.Text = "شماره سند:";
			this.nebCustomersCode.AllowDot = false;
			this.nebCustomersCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.nebCustomersCode.Enabled = false;
			this.nebCustomersCode.IsForce = false;
			this.nebCustomersCode.IsNumber = true;
			this.nebCustomersCode.IsPhone = false;
			this.nebCustomersCode.Location = new Point(894, 72);
			this.nebCustomersCode.MaxLength = 28;
			this.nebCustomersCode.Name = "nebCustomersCode";
			this.nebCustomersCode.Property = null;
			this.nebCustomersCode.RaiseEvent = true;
			this.nebCustomersCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.nebCustomersCode.Size = new System.Drawing.Size(38, 21);
			this.nebCustomersCode.TabIndex = 267;
			this.nebCustomersCode.Text = "0";
			this.nebCustomersCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nebCustomersCode.Value = new decimal(new int[4]);
			this.nebCustomersCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(nebCustomerCode_KeyPress);
			this.chkGood.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkGood.AutoSize = true;
			this.chkGood.Location = new Point(352, 147);
			this.chkGood.Name = "chkGood";
			this.chkGood.Property = null;
			this.chkGood.Size = new System.Drawing.Size(124, 17);
			this.chkGood.TabIndex = 9;
			this.chkGood.Text = "کالا در نظر گرفته شود";
			this.chkGood.UseVisualStyleBackColor = true;
			this.chkGood.CheckedChanged += new System.EventHandler(Allchk_CheckedChanged);
			this.chkCustomer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkCustomer.AutoSize = true;
			this.chkCustomer.Location = new Point(330, 77);
			this.chkCustomer.Name = "chkCustomer";
			this.chkCustomer.Property = null;
			this.chkCustomer.Size = new System.Drawing.Size(146, 17);
			this.chkCustomer.TabIndex = 5;
			this.chkCustomer.Text = "مشتری در نظر گرفته شود";
			this.chkCustomer.UseVisualStyleBackColor = true;
			this.chkCustomer.CheckedChanged += new System.EventHandler(Allchk_CheckedChanged);
			this.chkDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkDate.AutoSize = true;
			this.chkDate.Checked = true;
			this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDate.Location = new Point(346, 14);
			this.chkDate.Name = "chkDate";
			this.chkDate.Property = null;
			this.chkDate.Size = new System.Drawing.Size(130, 17);
			this.chkDate.TabIndex = 2;
			this.chkDate.Text = "تاریخ در نظر گرفته شود";
			this.chkDate.UseVisualStyleBackColor = true;
			this.chkDate.CheckedChanged += new System.EventHandler(Allchk_CheckedChanged);
			this.nebReminderSupplierAccount.AllowDot = false;
			this.nebReminderSupplierAccount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.nebReminderSupplierAccount.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.nebReminderSupplierAccount.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
			this.nebReminderSupplierAccount.ForeColor = System.Drawing.Color.Black;
			this.nebReminderSupplierAccount.IsForce = false;
			this.nebReminderSupplierAccount.IsNumber = false;
			this.nebReminderSupplierAccount.IsPhone = false;
			this.nebReminderSupplierAccount.Location = new Point(543, 72);
			this.nebReminderSupplierAccount.MaxLength = 30;
			this.nebReminderSupplierAccount.Name = "nebReminderSupplierAccount";
			this.nebReminderSupplierAccount.Property = null;
			this.nebReminderSupplierAccount.RaiseEvent = true;
			this.nebReminderSupplierAccount.ReadOnly = true;
			this.nebReminderSupplierAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.nebReminderSupplierAccount.Size = new System.Drawing.Size(122, 22);
			this.nebReminderSupplierAccount.TabIndex = 4;
			this.nebReminderSupplierAccount.Text = "0";
			this.nebReminderSupplierAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nebReminderSupplierAccount.Value = new decimal(new int[4]);
			this.label32.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label32.AutoSize = true;
			this.label32.Location = new Point(669, 77);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(68, 13);
			this.label32.TabIndex = 256;
			this.label32.Text = "مانده حساب:";
			this.lblSupplierState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblSupplierState.BackColor = System.Drawing.Color.Transparent;
			this.lblSupplierState.ForeColor = System.Drawing.Color.Navy;
			this.lblSupplierState.Location = new Point(483, 77);
			this.lblSupplierState.Name = "lblSupplierState";
			this.lblSupplierState.Size = new System.Drawing.Size(54, 13);
			this.lblSupplierState.TabIndex = 259;
			this.lblSupplierState.Text = "---";
			this.label15.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.ForeColor = System.Drawing.Color.Black;
			this.label15.Location = new Point(936, 72);
			this.label15.MinimumSize = new System.Drawing.Size(0, 20);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(48, 20);
			this.label15.TabIndex = 156;
			this.label15.Text = "مشتری:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pnlNotOrder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.pnlNotOrder.Controls.Add(this.btnShowLog);
			this.pnlNotOrder.Controls.Add(this.btnDeleteInvoice);
			this.pnlNotOrder.Controls.Add(this.btnEditInvoice);
			this.pnlNotOrder.Controls.Add(this.btnReturnInvoice);
			this.pnlNotOrder.Controls.Add(this.btnShow);
			this.pnlNotOrder.Location = new Point(6, 310);
			this.pnlNotOrder.Name = "pnlNotOrder";
			this.pnlNotOrder.Size = new System.Drawing.Size(544, 38);
			this.pnlNotOrder.TabIndex = 14;
			this.btnShowLog.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnShowLog.Image = ValvoTo.Properties.Resources.Eye;
			this.btnShowLog.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnShowLog.ImageSize = new System.Drawing.Size(22, 12);
			this.btnShowLog.Location = new Point(327, 5);
			this.btnShowLog.Name = "btnShowLog";
			this.btnShowLog.Size = new System.Drawing.Size(101, 30);
			this.btnShowLog.TabIndex = 14;
			this.btnShowLog.Text = "نمایش تغییرات فاکتور";
			this.btnShowLog.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnShowLog.Click += new System.EventHandler(btnShowLog_Click);
			this.btnDeleteInvoice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnDeleteInvoice.Image = ValvoTo.Properties.Resources.Delete;
			this.btnDeleteInvoice.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnDeleteInvoice.ImageSize = new System.Drawing.Size(24, 24);
			this.btnDeleteInvoice.Location = new Point(6, 5);
			this.btnDeleteInvoice.Name = "btnDeleteInvoice";
			this.btnDeleteInvoice.Size = new System.Drawing.Size(101, 30);
			this.btnDeleteInvoice.TabIndex = 12;
			this.btnDeleteInvoice.Text = "حذف فاکتور";
			this.btnDeleteInvoice.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnDeleteInvoice.Click += new System.EventHandler(btnDeleteInvoice_Click);
			this.btnEditInvoice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnEditInvoice.Image = ValvoTo.Properties.Resources.Edit;
			this.btnEditInvoice.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnEditInvoice.ImageSize = new System.Drawing.Size(22, 22);
			this.btnEditInvoice.Location = new Point(220, 5);
			this.btnEditInvoice.Name = "btnEditInvoice";
			this.btnEditInvoice.Size = new System.Drawing.Size(101, 30);
			this.btnEditInvoice.TabIndex = 3;
			this.btnEditInvoice.Text = "ویرایش";
			this.btnEditInvoice.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnEditInvoice.Click += new System.EventHandler(btnEditInvoice_Click);
			this.btnReturnInvoice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnReturnInvoice.Image = ValvoTo.Properties.Resources.ReturnInvoice;
			this.btnReturnInvoice.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnReturnInvoice.ImageSize = new System.Drawing.Size(26, 22);
			this.btnReturnInvoice.Location = new Point(113, 5);
			this.btnReturnInvoice.Name = "btnReturnInvoice";
			this.btnReturnInvoice.Size = new System.Drawing.Size(101, 30);
			this.btnReturnInvoice.TabIndex = 2;
			this.btnReturnInvoice.Text = "مرجوع";
			this.btnReturnInvoice.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnReturnInvoice.Click += new System.EventHandler(btnReturnInvoice_Click);
			this.btnShow.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnShow.Image = ValvoTo.Properties.Resources.Eye;
			this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
			this.btnShow.Location = new Point(434, 5);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(101, 30);
			this.btnShow.TabIndex = 1;
			this.btnShow.Text = "نمایش";
			this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnShow.Click += new System.EventHandler(btnShow_Click);
			this.pnlSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.pnlSelect.Controls.Add(this.btnSearch3);
			this.pnlSelect.Controls.Add(this.btnSelect);
			this.pnlSelect.Location = new Point(6, 310);
			this.pnlSelect.Name = "pnlSelect";
			this.pnlSelect.Size = new System.Drawing.Size(287, 38);
			this.pnlSelect.TabIndex = 13;
			this.btnSearch3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnSearch3.Image = ValvoTo.Properties.Resources.Eye;
			this.btnSearch3.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnSearch3.ImageSize = new System.Drawing.Size(22, 12);
			this.btnSearch3.Location = new Point(146, 5);
			this.btnSearch3.Name = "btnSearch3";
			this.btnSearch3.Size = new System.Drawing.Size(136, 30);
			this.btnSearch3.TabIndex = 1;
			this.btnSearch3.Text = "نمایش";
			this.btnSearch3.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnSearch3.Click += new System.EventHandler(btnSearch3_Click);
			this.btnSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnSelect.Image = ValvoTo.Properties.Resources.Hand;
			this.btnSelect.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnSelect.ImageSize = new System.Drawing.Size(24, 24);
			this.btnSelect.Location = new Point(4, 5);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(136, 30);
			this.btnSelect.TabIndex = 2;
			this.btnSelect.Text = "تایید";
			this.btnSelect.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnSelect.Click += new System.EventHandler(btnSelect_Click);
			this.pnlIsOrder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.pnlIsOrder.Controls.Add(this.btnSearch2);
			this.pnlIsOrder.Controls.Add(this.btnDelete);
			this.pnlIsOrder.Controls.Add(this.btnEdit);
			this.pnlIsOrder.Controls.Add(this.btnOk);
			this.pnlIsOrder.Location = new Point(7, 310);
			this.pnlIsOrder.Name = "pnlIsOrder";
			this.pnlIsOrder.Size = new System.Drawing.Size(578, 39);
			this.pnlIsOrder.TabIndex = 12;
			this.btnSearch2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnSearch2.Image = ValvoTo.Properties.Resources.Eye;
			this.btnSearch2.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnSearch2.ImageSize = new System.Drawing.Size(22, 12);
			this.btnSearch2.Location = new Point(429, 5);
			this.btnSearch2.Name = "btnSearch2";
			this.btnSearch2.Size = new System.Drawing.Size(136, 30);
			this.btnSearch2.TabIndex = 0;
			this.btnSearch2.Text = "نمایش";
			this.btnSearch2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnSearch2.Click += new System.EventHandler(btnSearch2_Click);
			this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnDelete.Image = ValvoTo.Properties.Resources.Delete;
			this.btnDelete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnDelete.ImageSize = new System.Drawing.Size(24, 24);
			this.btnDelete.Location = new Point(3, 5);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(136, 30);
			this.btnDelete.TabIndex = 11;
			this.btnDelete.Text = "حذف سفارش";
			this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnDelete.Click += new System.EventHandler(btnDelete_Click);
			this.btnEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnEdit.Image = ValvoTo.Properties.Resources.Edit;
			this.btnEdit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnEdit.ImageSize = new System.Drawing.Size(24, 24);
			this.btnEdit.Location = new Point(145, 5);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(136, 30);
			this.btnEdit.TabIndex = 10;
			this.btnEdit.Text = "ویرایش سفارش";
			this.btnEdit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnEdit.Click += new System.EventHandler(btnEdit_Click);
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnOk.Image = (System.Drawing.Image)resources.GetObject("btnOk.Image");
			this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
			this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
			this.btnOk.Location = new Point(287, 5);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(136, 30);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "ویرایش و قطعی کردن";
			this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnOk.Click += new System.EventHandler(btnOk_Click);
			this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
			this.lblNotPermissionForUsers.Dock = DockStyle.Fill;
			this.lblNotPermissionForUsers.Location = new Point(0, 0);
			this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
			this.lblNotPermissionForUsers.Size = new System.Drawing.Size(1003, 100);
			this.lblNotPermissionForUsers.TabIndex = 9;
			this.lblNotPermissionForUsers.Text = "شما اجازه دیدن سفارشات خرید را ندارید";
			this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblNotPermissionForUsers.Visible = false;
			this.panel2.Controls.Add(this.extendedGridEXView1);
			this.panel2.Controls.Add(this.lblNotPermissionForUsers);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(0, 407);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1003, 100);
			this.panel2.TabIndex = 10;
			this.toolbarUserControl1.AllowExit = false;
			this.toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(213, 228, 242);
			this.toolbarUserControl1.BackgroundImage = (System.Drawing.Image)resources.GetObject("toolbarUserControl1.BackgroundImage");
			this.toolbarUserControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.toolbarUserControl1.CancelButtonEnabled = false;
			this.toolbarUserControl1.CancelButtonVisible = false;
			this.toolbarUserControl1.DeleteButtonEnabled = true;
			this.toolbarUserControl1.DeleteButtonVisible = false;
			this.toolbarUserControl1.Dock = DockStyle.Top;
			this.toolbarUserControl1.EditButtonEnabled = true;
			this.toolbarUserControl1.EditButtonVisible = false;
			this.toolbarUserControl1.ExitButtonVisible = true;
			this.toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
			this.toolbarUserControl1.FullScreenButtonVisible = true;
			this.toolbarUserControl1.HelpButtonVisible = false;
			this.toolbarUserControl1.Location = new Point(0, 0);
			this.toolbarUserControl1.Mode = ToolbarMode.None;
			this.toolbarUserControl1.Name = "toolbarUserControl1";
			this.toolbarUserControl1.NewButtonEnabled = true;
			this.toolbarUserControl1.NewButtonVisible = false;
			this.toolbarUserControl1.PrintButtonVisible = false;
			this.toolbarUserControl1.PrintToolTipText = "چاپ مجدد فاکتور";
			this.toolbarUserControl1.RaiseLoadEvent = true;
			this.toolbarUserControl1.RefreshButtonEnabled = true;
			this.toolbarUserControl1.RefreshButtonVisible = false;
			this.toolbarUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolbarUserControl1.SaveAndPrintButtonEnabled = false;
			this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
			this.toolbarUserControl1.SaveButtonEnabled = true;
			this.toolbarUserControl1.SaveButtonVisible = false;
			this.toolbarUserControl1.SearchButtonVisible = false;
			this.toolbarUserControl1.SettingsButtonVisible = false;
			this.toolbarUserControl1.ShortCutButtonVisible = true;
			this.toolbarUserControl1.ShowPanelButtonVisible = false;
			this.toolbarUserControl1.Size = new System.Drawing.Size(1003, 50);
			this.toolbarUserControl1.TabIndex = 277;
			this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(toolbarUserControl1_ExitButtonClick);
			this.splitter1.BackColor = System.Drawing.Color.Silver;
			this.splitter1.Dock = DockStyle.Top;
			this.splitter1.Location = new Point(0, 404);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(1003, 3);
			this.splitter1.TabIndex = 278;
			this.splitter1.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1003, 507);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.splitter1);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.toolbarUserControl1);
			base.KeyPreview = true;
			base.Name = "ShowSaleForm";
			this.Text = "لیست سفارشات فروش";
			base.Load += new System.EventHandler(ShowSaleOrdersForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlNotOrder.ResumeLayout(false);
			this.pnlSelect.ResumeLayout(false);
			this.pnlIsOrder.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
