/*
 * Shows creditor or debtor notices in a grid, filtered by document number, by counterparty or by
 * date range, and lets the user create, edit or delete a notice. Constructor keeps one open
 * instance per notice type, and OnClosed clears that slot. btnShow_Click builds a filter string
 * written against tblCreditorNoticeHeader and swaps in tblDebtorNoticeHeader for debtor mode. New,
 * edit and delete all rerun that search through btnSearch2.PerformClick so the grid reflects
 * changes. The filter checkboxes exclude each other: document number clears date and counterparty,
 * and checking either of those clears document number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.DebtorCreditorNotic;
using ValvoTo.Classes.DebtorCreditorNotic;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.DebtorCreditorNotic
{

    public partial class CreditorDebtorNoticeReportForm : ForInheritForm
	{
		#region Constructor

		/// <summary>
		/// Cached instances, one per notice type; OnClosed sets the matching one back to null so
		/// the next request builds a fresh form.
		/// </summary>
		private static CreditorDebtorNoticeReportForm _creditorNoticeReportFormInstance;
		private static CreditorDebtorNoticeReportForm _debtorNoticeReportFormInstance;
		/// <summary>
		/// Filled by HeaderID at the start of each edit or delete click; it stays Guid.Empty when
		/// no record row is selected.
		/// </summary>
		private Guid _selectedHeaderID = Guid.Empty;
		public Guid SelectedHeaderID
		{
			get { return _selectedHeaderID; }
		}
		private readonly Type _type;

		/// <summary>
		/// Decides the window caption, the permission message, which header class is queried and
		/// which table name ends up in the filter.
		/// </summary>
		public enum Type
		{
			Debtor=1,
			Creditor=2
		}
		
		/// <summary>
		/// The captions set here replace the combined caption and message from InitializeComponent.
		/// </summary>
		public CreditorDebtorNoticeReportForm(Type type)
		{
			InitializeComponent();
			_type = type;
			if (type == Type.Creditor)
			{
				Text = "آگهی های بستانکار";
				lblNotPermissionForUsers.Text = "شما اجازه دیدن آگهی های بستانکار را ندارید";
			}
			else
			{
				Text = "آگهی های بدهکار";
				lblNotPermissionForUsers.Text = "شما اجازه دیدن آگهی های بدهکار را ندارید";
			}
		}
		/// <summary>
		/// Any value other than Creditor takes the debtor path. A second request for an already
		/// open type activates that window and returns it instead of creating another.
		/// </summary>
		public static CreditorDebtorNoticeReportForm Constructor(Type type)
		{
			if (type == Type.Creditor)
			{
				if (_creditorNoticeReportFormInstance == null)
				{
					_creditorNoticeReportFormInstance = new CreditorDebtorNoticeReportForm(type);
				}
				else
				{
					_creditorNoticeReportFormInstance.Activate();
				}
				return _creditorNoticeReportFormInstance;
			}
			if (_debtorNoticeReportFormInstance == null)
			{
				_debtorNoticeReportFormInstance = new CreditorDebtorNoticeReportForm(type);
			}
			else
			{
				_debtorNoticeReportFormInstance.Activate();
			}
			return _debtorNoticeReportFormInstance;
		}
		#endregion

		/// <summary>
		/// Both date pickers start on the current day, so the default date filter covers today
		/// only.
		/// </summary>
		private void ShowBuyOrdersForm_Load(object sender, EventArgs e)
		{
			pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
			selectTarafHesabUserControl1.RefreshT2();
		}
		private void btnShow_Click(object sender, EventArgs e)
		{
			DataSet dsSearch = null;

			var finalFilter = string.Empty;
			// A document number filter replaces all others; the value is compared as a quoted
			// string.
			if (chkDocNumber.Checked)
				finalFilter = "tblCreditorNoticeHeader" + "." + CreditorNoticeHeaderClass.Fields.DocNumber + " = " +
				              "'" + nebDocNumber.Value + "'";
			else
			{
				if (chkCS.Checked)
				{
					// Counterparty filtering without a selection stops the search with a warning.
					if (selectTarafHesabUserControl1.SelectedItemID == Guid.Empty)
					{
						MyMessageBox.Show("لطفا طرف حساب را انتخاب نمایید", "طرف حساب", MyMessageBoxIcon.Warning);
						return;
					}
					// The column compared depends on the kind of counterparty; any other item type
					// leaves the filter empty here, so only the date clause can apply.
					switch (selectTarafHesabUserControl1.ItemType)
					{
						case SelectTarafHesabUserControl.ItemTypeEnum.CS:
							finalFilter = "tblCreditorNoticeHeader" + "." +
							              CreditorNoticeHeaderClass.Fields.CSID + " = " +
							              "'" + selectTarafHesabUserControl1.SelectedItemID + "'";
							break;
						case SelectTarafHesabUserControl.ItemTypeEnum.Personnel:
							finalFilter = "tblCreditorNoticeHeader" + "." +
							              CreditorNoticeHeaderClass.Fields.PersonnelID + " = " +
							              "'" + selectTarafHesabUserControl1.SelectedItemID + "'";
							break;
						case SelectTarafHesabUserControl.ItemTypeEnum.Courier:
							finalFilter = "tblCreditorNoticeHeader" + "." +
							              CreditorNoticeHeaderClass.Fields.CourierID + " = " +
							              "'" + selectTarafHesabUserControl1.SelectedItemID + "'";
							break;
					}
				}
				// The date clause always begins with " AND "; e.g. from day A to day B becomes
				// BETWEEN 'A 00:00:00' AND 'B 23:59:59', so both whole days are included.
				if (chkDate.Checked)
					finalFilter += " AND " + "tblCreditorNoticeHeader" + "." +
					               CreditorNoticeHeaderClass.Fields.Date + " BETWEEN " +
					               "'" +
					               pccFrom.CurrentDate.ToString("yyyy/MM/dd 00:00:00") + "' AND '" +
					               pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ";
			}
			// With no filter checkbox ticked the method returns without touching the grid, which
			// keeps its previous rows.
			if (finalFilter == string.Empty) return;
			// When only the date clause exists, removing the first four characters drops the
			// leading " AND" and leaves a valid condition.
			if (finalFilter.StartsWith(" AND")) finalFilter = finalFilter.Substring(4, finalFilter.Length - 4);

			if (_type == Type.Creditor)
			{
				dsSearch = CreditorNoticeHeaderClass.GetCreditorNoticeWithDetail(finalFilter);
				CreditorNoticeHeaderClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, dsSearch);
			}
			else
			{
				// The filter was built with the creditor table name, so debtor mode rewrites every
				// occurrence before querying.
				finalFilter = finalFilter.Replace("tblCreditorNoticeHeader", "tblDebtorNoticeHeader");
				dsSearch = DebtorNoticeHeaderClass.GetDebtorNoticeWithDetail(finalFilter);
				DebtorNoticeHeaderClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, dsSearch);
			}
		
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{

			_selectedHeaderID = HeaderID();
			if (SelectedHeaderID != Guid.Empty)
			{
				if (_type == Type.Creditor)
				{
					new ShowUserControlForm(new DebtorCreditorNoticUserControl(DebtorCreditorNoticUserControl.Type.Creditor, SelectedHeaderID), "ویرایش آگهی بستانکار") { WindowState = FormWindowState.Maximized }.ShowDialog();
					// Reruns the current search after the dialog closes so the edited notice shows
					// its new values.
					btnSearch2.PerformClick();
				}
				else
				{
					new ShowUserControlForm(new DebtorCreditorNoticUserControl(DebtorCreditorNoticUserControl.Type.Debtor, SelectedHeaderID), "ویرایش آگهی بدهکار") { WindowState = FormWindowState.Maximized }.ShowDialog();
					btnSearch2.PerformClick();
				}

			}
			else
				MyMessageBox.Show("لطفا ابتدا سند مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);

		}
		private void btnDelete_Click(object sender, EventArgs e)
		{
			_selectedHeaderID = HeaderID();
			if (SelectedHeaderID != Guid.Empty)
			{
				// Button2 as default means pressing Enter answers No.
				if (MyMessageBox.Show("از حذف سند اطمینان دارید؟", "حذف سند", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2,
					MyMessageBoxIcon.Question) == DialogResult.Yes)
				{
					MethodReturn methodReturn;
					if (_type == Type.Creditor)
					{
						methodReturn = CreditorNoticeHeaderClass.Delete(SelectedHeaderID);
						if (methodReturn.WorkProperly)
						{
							MyMessageBox.Show("عملیات حذف با موفقیت انجام شد", "حذف سند", MyMessageBoxIcon.Information);
							btnSearch2.PerformClick();
						}
						else
							MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
					}
					else
					{
						methodReturn = DebtorNoticeHeaderClass.Delete(SelectedHeaderID);
						if (methodReturn.WorkProperly)
						{
							MyMessageBox.Show("عملیات حذف با موفقیت انجام شد", "حذف سند", MyMessageBoxIcon.Information);
							btnSearch2.PerformClick();
						}
						else
							MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
					}
				}
			}
			else
				MyMessageBox.Show("لطفا ابتدا سند مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);

		}
		private void btnNew_Click(object sender, EventArgs e)
		{
			// None and an empty caption remain only if _type is neither Creditor nor Debtor.
			var type = DebtorCreditorNoticUserControl.Type.None;
			var text = string.Empty;
			if (_type == Type.Creditor)
			{
				type = DebtorCreditorNoticUserControl.Type.Creditor;
				text = "آگهی بستانکار";
			}
			if (_type == Type.Debtor)
			{
				type = DebtorCreditorNoticUserControl.Type.Debtor;
				text = "آگهی بدهکار";
			}
			var showUserControlForm = new ShowUserControlForm(new DebtorCreditorNoticUserControl(type, false), text) { WindowState = FormWindowState.Maximized };
			showUserControlForm.ShowDialog();
			// ShowDialog does not dispose the form it shows, so it is disposed here before the
			// grid is refreshed.
			showUserControlForm.Dispose();
			btnSearch2.PerformClick();
		}
		
		/// <summary>
		/// Unchecking the document number leaves date and counterparty unchecked; the user has to
		/// tick them again.
		/// </summary>
		private void chkDocNumber_CheckedChanged(object sender, EventArgs e)
		{
			if (chkDocNumber.Checked)
				chkDate.Checked = chkCS.Checked = false;
			nebDocNumber.Enabled = chkDocNumber.Checked;
		}
	
		/// <summary>
		/// Shows the selected counterparty's balance, then that balance plus cheque amounts, each
		/// as an absolute number with a side label.
		/// </summary>
		private void selectTarafHesabUserControl1_SelectedIndexChange()
		{
			if (selectTarafHesabUserControl1.SelectedItemID != Guid.Empty)
			{
				#region مانده حساب

				long retrunRemider = 0;
				var returnString = string.Empty;
				DBTables tarafHesabType = DBTables.CS;
				switch (selectTarafHesabUserControl1.ItemType)
				{
					case SelectTarafHesabUserControl.ItemTypeEnum.CS:
						tarafHesabType = DBTables.CS;
						break;
					case SelectTarafHesabUserControl.ItemTypeEnum.Courier:
						tarafHesabType = DBTables.Courier;
						break;
					case SelectTarafHesabUserControl.ItemTypeEnum.Personnel:
						tarafHesabType = DBTables.Personnel;
						break;
				}
				// GetReminderAccount fills the signed balance and its state text through the ref
				// arguments.
				Classes.Moein.MoeinClass.GetReminderAccount(tarafHesabType, selectTarafHesabUserControl1.SelectedItemID, ref retrunRemider, ref returnString, false);
				nebReminderSupplierAccount.Text = Math.Abs(retrunRemider).ToString();
				lblSupplierState.Text = returnString;

				#endregion

				#region مانده حساب + چک

				// Cheque amounts are looked up by the selected ID whatever its item type. A
				// negative balance counts as zero here: balance -500 with cheques 300 gives 300,
				// balance 200 with cheques 300 gives 500.
				var retrunRemiderWithCheque = Classes.CS.CSClass.Get_GetChequeAmount(selectTarafHesabUserControl1.SelectedItemID);
				if (retrunRemider < 0)
					retrunRemider = 0;
				var retrunRemiderSum = retrunRemider + retrunRemiderWithCheque;

				nebReminderAccountWithCheque.Text = Math.Abs(retrunRemiderSum).ToString();
				// Sign of the sum picks the label: below zero is creditor, zero is settled, above
				// zero is debtor.
				if (retrunRemiderSum < 0)
					lblReminderStateWithCheque.Text = ValvoTo.Properties.MyStrings.Default.Creditor;
				if (retrunRemiderSum == 0)
					lblReminderStateWithCheque.Text = ValvoTo.Properties.MyStrings.Default.Settle;
				if (retrunRemiderSum > 0)
					lblReminderStateWithCheque.Text = ValvoTo.Properties.MyStrings.Default.Debtor;

				#endregion
			}
			else
			{
				// Clearing the selection resets both amounts and both state labels.
				nebReminderSupplierAccount.Value = nebReminderAccountWithCheque.Value = 0;
				lblSupplierState.Text = lblReminderStateWithCheque.Text = "---";
			}
		}
		/// <summary>
		/// Shared by chkDate and chkCS; it switches on the control's Name, so renaming either
		/// checkbox silently stops its inputs from being enabled. Checking either one clears the
		/// document number box, whose own handler then disables nebDocNumber.
		/// </summary>
		private void Allchk_CheckedChanged(object sender, EventArgs e)
		{
			if (!(sender is MyCheckedBoxUserControl chk)) return;
			if (chk.Checked)
				chkDocNumber.Checked = false;
			switch (chk.Name)
			{
				case "chkDate":
					pccFrom.Enabled = pccTo.Enabled = chk.Checked;
					break;
				case "chkCS":
					selectTarafHesabUserControl1.Enabled = chk.Checked;
					break;
			}
		}
		private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
		{
			Close();
		}

		#region متد ها و رویداد های کمکی
		/// <summary>
		/// متد برگردانیند شماره سند تراکنش انتخاب شده
		/// </summary>
		private Guid HeaderID()
		{
			// Non-record rows such as group headers return Guid.Empty. With exactly one child
			// table the current row is used; otherwise the code climbs parents and stops at the
			// first record row. The ID cell is returned only if it holds a Guid; any exception is
			// logged and yields Guid.Empty.
			try
			{
				Janus.Windows.GridEX.GridEXRow gridExParent = null;
				if (extendedGridEXView1.CurrentRow == null ||
				    extendedGridEXView1.CurrentRow.RowType != Janus.Windows.GridEX.RowType.Record) return Guid.Empty;

				if (extendedGridEXView1.CurrentRow != null)
					if (extendedGridEXView1.CurrentRow.Table.ChildTables.Count == 1)
						gridExParent = extendedGridEXView1.CurrentRow;
					else
					{
						gridExParent = extendedGridEXView1.CurrentRow;
						while (gridExParent.Parent != null)
						{
							gridExParent = gridExParent.Parent;
							if (gridExParent.RowType == Janus.Windows.GridEX.RowType.Record) break;
						}
					}


				if (gridExParent != null && gridExParent.Table.Columns["ID"] != null &&
				    gridExParent.Cells["ID"].Value != null && gridExParent.Cells["ID"].Value is Guid)
					return (Guid) gridExParent.Cells["ID"].Value;
				return Guid.Empty;
			}
			catch (Exception ex)
			{
				LogExceptions.LogThis("ShowBuy", "HeaderID", ex, false);
				return Guid.Empty;
			}
		}
		#endregion

		/// <summary>
		/// The cached instance is this form; disposing it and nulling the slot lets Constructor
		/// build a new one next time.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (_type == Type.Creditor)
			{
				_creditorNoticeReportFormInstance?.Dispose(true);
				_creditorNoticeReportFormInstance = null;
				base.OnClosed(e);
			}
			else
			{
				_debtorNoticeReportFormInstance?.Dispose(true);
				_debtorNoticeReportFormInstance = null;
				base.OnClosed(e);
			}
		}

		/// <summary>
		/// Releases designer components before the base class disposes the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }

}
