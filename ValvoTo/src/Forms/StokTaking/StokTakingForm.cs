/*
 * Runs the stock-count screen, where a user picks a store, a goods group and two users, then
 * starts or resumes a count, prints a count sheet, or, as admin, undoes a past count from the
 * grid. Load runs the toolbar refresh to bind the selectors, then CheckOpenDoc looks up an open
 * count on the selected cash, stores its id in _openStokTakingDocID and locks the selectors while
 * one exists. Starting goes through a backup prompt into StartStokeTaking, which checks other open
 * counts for overlapping groups, loads the goods, inserts the document and opens the counter form
 * modally. Printing calls the same method in table-only mode and fills a Crystal report from its
 * InitReport event. The _bRaiseEvent flag keeps selector rebinding from reloading the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.StokTaking;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using CrystalDecisions.CrystalReports.Engine;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using ValvoTo.Classes.Goods;
using Janus.Windows.EditControls;
using Janus.Windows.UI;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.StokTaking
{
	/// <summary>
	/// فرم انبار گردانی
	/// </summary>
	public class StokTakingForm : ForInheritForm
	{
		#region Instance

		/// <summary>
		/// Holds the single open form. Constructor sets it and OnClosed sets it back to null.
		/// </summary>
		private static StokTakingForm _stokTakingFormiInstance;

		#endregion

		#region Fields

		/// <summary>
		/// نگه داشتن رفرنس همه فازهای انبار گردانی
		/// برای چاپ تجمعی
		/// </summary>
		private DataTable _dtAllGoodForPrint;

		#endregion
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		private ValvoTo.UserControls.Engin.GoodGroupsUserControl showGoodGroupsUserControl1;
		private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbStores;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblGrid;
		private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private UserControls.Engin.MyJanusButtonUserControl btnStartStokTaking;
		private ToolbarUserControl toolbar1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblNotPermissionForUsers;
		private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbCounterUser;
		private System.Windows.Forms.Label label4;
		private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbRegisterUser;
		private System.Windows.Forms.Label label3;
        private UserControls.Engin.MyJanusButtonUserControl btnPrintForm;
		/// <summary>
		/// While false, RefreshGrid and the tree's AfterSelect handler return at once, so rebinding
		/// the store combo or the group tree does not query the grid.
		/// </summary>
		private bool _bRaiseEvent = true;
		/// <summary>
		/// Guid.Empty means the selected cash has no open count. CheckOpenDoc and a successful
		/// insert set it. It decides between starting and resuming, whether print returns goods or
		/// levels, and which group the printed header shows.
		/// </summary>
		private Guid _openStokTakingDocID = Guid.Empty;

		/// <summary>
		/// سازنده
		/// </summary>
		public StokTakingForm()
		{
			// Must run first, because it creates extendedGridEXView1, whose LinkClicked event is
			// wired next.
			InitializeComponent();

			if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID)
			{
				// Only the admin gets the link handler, so other users can never reach Undo.
				extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
			}
		}

		/// <summary>
		/// سازنده
		/// </summary>
		public static StokTakingForm Constructor()
		{
			// Only one instance exists: a second call activates the open form instead of building
			// another.
			if (_stokTakingFormiInstance == null)
			{
				_stokTakingFormiInstance = new StokTakingForm();
			}
			else
			{
				_stokTakingFormiInstance.Activate();
			}

			return _stokTakingFormiInstance;
		}

		#region EventHandler

		private void StokTakingForm_Load(object sender, EventArgs e)
		{
			showGoodGroupsUserControl1.AllowSelectLeve = false;
			// Loads stores, groups and users through the refresh handler. This comes before the
			// AfterSelect handler is attached, so filling the tree does not query the grid.
			toolbar1.RaiseRefreshEvent();
			showGoodGroupsUserControl1.MainTreeView.AfterSelect += showGoodGroupsUserControl1_AfterSelect;
			// Runs last, so the grid loads once and the selectors get their locked or unlocked
			// state with all handlers in place. With an open count on this cash, the form opens
			// already locked to it.
			CheckOpenDoc();
		}

		private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
		{
			// Blocks RefreshGrid while the selectors are rebound, so each rebind does not run its
			// own query.
			_bRaiseEvent = false;
			RefreshStores();
			// Rebinds the tree to the shared group collection. The tree's AfterSelect handler is
			// attached only after the first refresh during Load.
			showGoodGroupsUserControl1.DataSource = BaseObjects.GoodsGroup;
			RefreshUsers();
			_bRaiseEvent = true;
			toolbar1.Mode = ToolbarMode.None;
		}

		private void showGoodGroupsUserControl1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// During a refresh the tree can raise AfterSelect while it is rebound. This check
			// drops those calls.
			if (!_bRaiseEvent) return;

			RefreshGrid();
		}

		private void cmbStores_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This handler has no guard of its own. Setting SelectedIndex to -1 in RefreshStores
			// raises this event, and RefreshGrid's own check stops that call.
			RefreshGrid();
		}

		private void btnStartStokTaking_Click(object sender, EventArgs e)
		{
			// Without an open count a backup is required first. Resuming an open count skips the
			// backup and goes straight to the counter form.
			if (_openStokTakingDocID == Guid.Empty)
			{
				// The backup prompt appears only before starting a new count. If the dialog is
				// cancelled or GetBackup fails, nothing starts and no message is shown.
				MyMessageBox.Show(
					"لطفا قبل از انجام عملیات انبار گردانی از بانک اطلاعاتی نسخه پشتیبان تهیه نمایید",
					"انبار گردانی", MyMessageBoxIcon.Warning);

				var oSaveFileDialog = new SaveFileDialog();
				oSaveFileDialog.Filter = "Backup (*.bak)|*.bak";
				// The second test rejects an OK with an empty name, so GetBackup never gets an
				// empty path.
				if (oSaveFileDialog.ShowDialog() == DialogResult.OK &&
					oSaveFileDialog.FileName != string.Empty)
				{
					string sSaveFileName = oSaveFileDialog.FileName;

					// The comparison is case-sensitive, so "count.BAK" becomes "count.BAK.bak".
					if (Path.GetExtension(sSaveFileName) != ".bak")
					{
						sSaveFileName += ".bak";
					}

					if (DataBaseClass.GetBackup(sSaveFileName))
					{
						MyMessageBox.Show(
							"نسخه پشتیبان با موفقیت ذخیره شد",
							"تهیه نسخه پشتیبان", MyMessageBoxIcon.Information);

						// The return value is not used here. StartStokeTaking refreshes the form
						// through CheckOpenDoc before it returns.
						StartStokeTaking(false);

						return;
					}
				}
			}
			else
			{
				// Resume path. StartStokeTaking skips the conflict check and the goods query and
				// opens the counter form in Edit mode for _openStokTakingDocID.
				StartStokeTaking(false);
			}
		}

		/// <summary>
		/// When justCreateDT is true this only builds the table for the printed sheet: the conflict
		/// check, the confirmation and the insert are skipped, and with an open document it returns
		/// that document's levels instead of goods. Otherwise it returns null on every refusal, and
		/// dtGoods (null when resuming) after the counter form closes.
		/// </summary>
		private DataTable StartStokeTaking(bool justCreateDT)
		{
			// The conflict check below runs only on a real start, never when the print path only
			// builds the table.
			if (justCreateDT == false)
			{
				// Any open count counts here, not just this cash's. It blocks the new one if its
				// group is the selected group, one of its descendants or one of its ancestors.
				if (_openStokTakingDocID == Guid.Empty)
				{
					DataTable dtOpenStokTaking = StokTakingClass.GetOpenStokTaking();
					if (dtOpenStokTaking != null && dtOpenStokTaking.Rows.Count > 0)
					{
						// Only row 0 is read, so the cash name and the group both come from the
						// first open count returned. If the CashID cell is not a Guid, the message
						// shows empty parentheses.
						string cashName = string.Empty;
						if (dtOpenStokTaking.Rows[0][StokTakingClass.Fields.CashID.ToString()] is Guid)
						{
							cashName =
								CashClass.GetCashName(
									(Guid) dtOpenStokTaking.Rows[0][StokTakingClass.Fields.CashID.ToString()]);
						}

						var groupID = Guid.Empty;
						if (dtOpenStokTaking.Rows[0][StokTakingClass.Fields.GoodGroupID.ToString()] is Guid)
						{
							groupID = (Guid) dtOpenStokTaking.Rows[0][StokTakingClass.Fields.GoodGroupID.ToString()];
						}

						//چک فرزند
						var b = true;
						// b is only ever set to false by the checks, so it must start true. If the
						// cell is not a Guid, groupID stays Guid.Empty. With no selected group
						// both checks leave b true, and the check further down reports it.
						CheckChilds(showGoodGroupsUserControl1.SelectedGroup, groupID, ref b);
						// Worked case: selected group A has child B and parent P under the base
						// group. An open count on B is caught by CheckChilds, and one on P by
						// CheckParents. One on A's sibling matches neither, so the start goes on.
						if (b)
						{
							//چک والد
							CheckParents(showGoodGroupsUserControl1.SelectedGroup, groupID, ref b);
							if (b == false)
							{
								MyMessageBox.Show("صندوق (" + cashName + ") در حال انبار گردانی همین گروه میباشد و شما مجاز به انجام عملیات انبار گردانی نمیباشید",
									"هشدار", MyMessageBoxIcon.Warning);
								return null;
							}
						}
						else
						{
							MyMessageBox.Show("صندوق (" + cashName + ") در حال انبار گردانی همین گروه میباشد و شما مجاز به انجام عملیات انبار گردانی نمیباشید",
								"هشدار", MyMessageBoxIcon.Warning);
							return null;
						}
					}
				}
			}

			// Edit is kept when resuming an open document. The counter form then gets empty
			// labels, an empty store id and a null goods table.
			var mode = StokTakingCounterForm.StokTakingMode.Edit;

			// Stays null on resume, so the counter form gets no goods table and the method returns
			// null.
			DataTable dtGoods = null;

			if (_openStokTakingDocID == Guid.Empty)
			{
				// Both the group object and a tree node must be selected. Either one missing stops
				// here with an error message.
				if (showGoodGroupsUserControl1.SelectedGroup == null || showGoodGroupsUserControl1.SelectedNode == null)
				{
					MyMessageBox.Show("لطفا گروه مورد نظر را انتخاب نمایید", "خطا", MyMessageBoxIcon.Error);
					return null;
				}

				//چک وارد شدن مقدارهای اجباری
				if (cmbStores.SelectedValue is Guid == false ||
					cmbCounterUser.SelectedValue is Guid == false ||
					cmbRegisterUser.SelectedValue is Guid == false)
				{
					// CheckForcing runs on all three combos, not just the ones that failed the
					// test.
					cmbStores.CheckForcing();
					cmbCounterUser.CheckForcing();
					cmbRegisterUser.CheckForcing();
					MyMessageBox.Show("لطفا انبار و کاربران را مشخص نمایید", "خطا", MyMessageBoxIcon.Error);
					return null;
				}

				// The two root groups, GoodGroupID and BaseGoodGroupID, get no filter, so their
				// query covers every good. Any other group gets a clause from GetGroupsWhere with
				// columns prefixed by "tblGoods.".
				var where = string.Empty;
				if (showGoodGroupsUserControl1.SelectedGroup.GroupID != BaseObjects.GoodGroupID &&
					showGoodGroupsUserControl1.SelectedGroup.GroupID != BaseObjects.BaseGoodGroupID)
				{
					ValvoToUtilityClass.GetGroupsWhere(showGoodGroupsUserControl1.SelectedGroup, "tblGoods.",
						ref where);
				}
				dtGoods = StokTakingClass.GetGoodsForCount(showGoodGroupsUserControl1.SelectedGroup.GroupID, (Guid)cmbStores.SelectedValue, where);

				// The print path returns here, before the confirmation and the insert, so printing
				// never creates a document.
				if (justCreateDT) return dtGoods;

				// A null or empty goods table skips the confirmation and the insert. Control falls
				// through to the "no goods" warning further down.
				if (dtGoods != null && dtGoods.Rows.Count > 0)
				{
					// Yes is the default button here, while the undo prompt defaults to No.
					if (MyMessageBox.Show("با شروع عملیات انبار گردانی هیچ یک از صندوق های متصل به سیستم امکان انجام عملیات خرید، فروش و یا جابه جایی کالا و همچنین عملیات انبار گردانی را نخواهند داشت، آیا مایل به ادامه عملیات میباشید؟", "شروع انبار گردانی", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The current user is recorded as the creator, next to the chosen counter
						// and register users and the selected store and group.
						MethodReturn mr = StokTakingClass.Insert((Guid)cmbStores.SelectedValue, showGoodGroupsUserControl1.SelectedGroup.GroupID, ValvoToUtilityClass.CurrentUserID, (Guid)cmbCounterUser.SelectedValue, (Guid)cmbRegisterUser.SelectedValue);
						// Both a success flag and a non-empty new id are required. Either one
						// alone is treated as a failed insert.
						if (mr.WorkProperly && mr.InsertedRowID != Guid.Empty)
						{
							// The id is stored before the counter form opens, so the form and the
							// later CheckOpenDoc both work on the new document.
							_openStokTakingDocID = mr.InsertedRowID;
							mode = StokTakingCounterForm.StokTakingMode.New;
						}
						else
						{
							// A message from Insert is shown as it is. Only an empty message falls
							// back to the generic error text.
							if (mr.Message != string.Empty)
							{
								MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
							}
							else
							{
								MyMessageBox.Show("ثبت سند انبار گردانی با خطا متوقف شد", "خطا", MyMessageBoxIcon.Error);
							}

							return null;
						}
					}
					else
					{
						// Answering No returns before anything is inserted.
						return null;
					}
				}
			}
			else
			{
				// Printing with an open count returns that document's level rows. The locked
				// selectors and the goods query play no part in it.
				if (justCreateDT)
					return StokTakingLevelClass.GetStokTakingLevel(_openStokTakingDocID);
			}

			StokTakingCounterForm sTakingCounterForm = null;
			// Reached with no document only when the goods query returned nothing, so no document
			// is inserted for an empty group.
			if (_openStokTakingDocID == Guid.Empty && (dtGoods == null || dtGoods.Rows.Count == 0))
			{
				MyMessageBox.Show("کالایی یافت نشد", "انبار گردانی", MyMessageBoxIcon.Warning);
				return null;
			}

			// A new count passes the selections' display texts, the goods table and the store id.
			// The last argument is an empty string on both paths.
			if (mode == StokTakingCounterForm.StokTakingMode.New)
			{
				sTakingCounterForm = new StokTakingCounterForm(cmbStores.Text, showGoodGroupsUserControl1.SelectedGroup.GroupName, cmbCounterUser.Text, cmbRegisterUser.Text, _openStokTakingDocID, mode, dtGoods, (Guid)cmbStores.SelectedValue, string.Empty);
			}

			if (mode == StokTakingCounterForm.StokTakingMode.Edit)
			{
				sTakingCounterForm = new StokTakingCounterForm(string.Empty, string.Empty, string.Empty, string.Empty, _openStokTakingDocID, mode, dtGoods, Guid.Empty, string.Empty);
			}

			// The counter form is shown only if it is not already disposed. ShowDialog blocks
			// until it closes.
			if (sTakingCounterForm != null && sTakingCounterForm.IsDisposed == false)
				sTakingCounterForm.ShowDialog();

			// Reloads the open-document state after the counter form closes. If the count was
			// finished, the id returns to Guid.Empty and the selectors unlock.
			CheckOpenDoc();

			if (sTakingCounterForm != null && sTakingCounterForm.IsDisposed == false)
				sTakingCounterForm.Dispose();
			// The button handler ignores this value. Only the print path uses the returned table.
			return dtGoods;
		}

		/// <summary>
		/// Walks from g up through its parents and clears b on a match. The walk stops below
		/// BaseGoodGroupID, so that group is never compared as an ancestor.
		/// </summary>
		private void CheckParents(Group g, Guid groupID, ref bool b)
		{
			if (g != null)
			{
				if (g.GroupID == groupID)
					b = false;
				if (g.Parent != null)
				{
					// Example: for A under P under the base group, A and then P are compared, and
					// the walk stops because P's parent is the base group.
					if (g.Parent.GroupID != BaseObjects.BaseGoodGroupID)
						CheckParents(g.Parent, groupID, ref b);
				}
			}
		}

		/// <summary>
		/// Walks g and all its descendants depth-first and clears b on a match. It keeps walking
		/// after a match.
		/// </summary>
		private void CheckChilds(Group g, Guid groupID, ref bool b)
		{
			if (g != null)
			{
				if (g.GroupID == groupID)
					b = false;
				if (g.GetChilds().Count > 0)
				{
					foreach (Group c in g.Childs)
					{
						CheckChilds(c, groupID, ref b);
					}
				}
			}
		}

		private void btnPrintForm_Click(object sender, EventArgs e)
		{
			try
			{
				//Set Data souce
				_dtAllGoodForPrint = StartStokeTaking(true);
				// With justCreateDT true, a refusal inside StartStokeTaking also returns null.
				// This warning then follows the message that method already showed.
				if (_dtAllGoodForPrint == null || _dtAllGoodForPrint.Rows.Count == 0)
				{
					MyMessageBox.Show("کالایی یافت نشد", "انبار گردانی", MyMessageBoxIcon.Warning);
					return;
				}
				// The report raises InitReport from Load. The handler below fills the header,
				// binds the data, shows the preview and disposes the report.
				var sTakingForm = new CrystalReports.StokTakingFormCR();
				// The handler must be attached before Load, because Load raises InitReport.
				sTakingForm.InitReport += stokTakingFormCr_InitReport;
				sTakingForm.Load();
			}
			catch (Exception ex)
			{
				// Any exception while building or loading the report is logged here, and the click
				// ends without a preview.
				LogExceptions.LogThis(nameof(StokTakingForm), "btnPrintForm", ex, true);
			}
		}

		private void stokTakingFormCr_InitReport(object sender, EventArgs e)
		{
			try
			{
				// A sender that is not this report type leaves the handler with nothing done.
				var stokTakingFormCr = sender as CrystalReports.StokTakingFormCR;

				if (stokTakingFormCr != null)
				{
					//چاپ فرم انبار گردانی
					var sShamsi = string.Empty;

					//Set Last Print Date Time
					UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref sShamsi,
						DateTime.Now);
					((TextObject) stokTakingFormCr.ReportDefinition.ReportObjects["txtDate"]).Text = sShamsi;

					((TextObject) stokTakingFormCr.ReportDefinition.ReportObjects["txtStore"]).Text = cmbStores.Text;
					// With an open count the sheet lists that count's levels, so its group is shown.
					var groupName = showGoodGroupsUserControl1.SelectedGroup?.GroupName ?? string.Empty;
					if (_openStokTakingDocID != Guid.Empty)
					{
						// Reads the open count of the selected cash again, so the printed group is
						// the one the open levels belong to and not the tree selection.
						var dtOpen = StokTakingClass.GetOpenStokTaking(CashClass.SelectedCash);
						if (dtOpen != null && dtOpen.Rows.Count > 0 && dtOpen.Rows[0][StokTakingClass.Fields.GoodGroupID.ToString()] is Guid)
							groupName = Group.GetGroupName((Guid) dtOpen.Rows[0][StokTakingClass.Fields.GoodGroupID.ToString()]);
					}
					((TextObject) stokTakingFormCr.ReportDefinition.ReportObjects["txtGroup"]).Text = groupName;
					((TextObject) stokTakingFormCr.ReportDefinition.ReportObjects["txtCounterUer"]).Text =
						cmbCounterUser.Text;
					((TextObject) stokTakingFormCr.ReportDefinition.ReportObjects["txtRegUser"]).Text =
						cmbRegisterUser.Text;

					if (_dtAllGoodForPrint != null)
					{
						// Row and GoodCount are added once per table, keyed on the Row column. Row
						// numbering starts at 0. GoodCount drops only a literal ".000", so
						// "12.000" prints as "12" while "12.500" is unchanged.
						if (_dtAllGoodForPrint.Columns["Row"] == null)
						{
							// Columns.Add with only a name makes string columns, so Row holds "0",
							// "1", "2" and so on.
							_dtAllGoodForPrint.Columns.Add("Row");
							_dtAllGoodForPrint.Columns.Add("GoodCount");
							//چاپ تجمیعی
							for (int i = 0; i < _dtAllGoodForPrint.Rows.Count; i++)
							{
								_dtAllGoodForPrint.Rows[i]["Row"] = i;
								// Example: a Count of 3.000 prints as "3". A value of 30.000
								// becomes "30", since only the ".000" text is removed.
								_dtAllGoodForPrint.Rows[i]["GoodCount"] = _dtAllGoodForPrint.Rows[i]["Count"].ToString().Replace(".000", "");
							}

						}

						// The level columns are added empty when the source lacks them.
						if (_dtAllGoodForPrint.Columns["Level1"] == null)
							_dtAllGoodForPrint.Columns.Add("Level1");
						if (_dtAllGoodForPrint.Columns["Level2"] == null)
							_dtAllGoodForPrint.Columns.Add("Level2");
						if (_dtAllGoodForPrint.Columns["Level3"] == null)
							_dtAllGoodForPrint.Columns.Add("Level3");

						// Code is renamed to GoodCode for the report.
						if (_dtAllGoodForPrint.Columns["Code"] != null)
							_dtAllGoodForPrint.Columns["Code"].ColumnName = "GoodCode";

						// The data source is set only when a table exists. Without one the preview
						// shows the header fields alone.
						stokTakingFormCr.SetDataSource(_dtAllGoodForPrint);
					}

					// The preview is modal. The preview form and the report are disposed here
					// after it closes, so the caller must not use the report afterwards.
					var printPreviewForm = new StokTakingPrintPreviewForm(stokTakingFormCr);
					printPreviewForm.ShowDialog();
					printPreviewForm.Dispose();
					stokTakingFormCr.Dispose();
				}
			}
			catch (Exception ex)
			{
				LogExceptions.LogThis(nameof(StokTakingForm), nameof(stokTakingFormCr_InitReport), ex, true);
			}
		}

		private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
		{
			// Only the "Cancel" link column on a record row starts an undo. Clicks on group or
			// total rows do nothing.
			if (e.Column.Key == "Cancel" &&
					extendedGridEXView1.CurrentRow.RowType == RowType.Record)
			{
				if (extendedGridEXView1.CurrentRow.Cells[StokTakingClass.Fields.StokTakingID.ToString()] != null)
				{
					if (extendedGridEXView1.CurrentRow.Cells[StokTakingClass.Fields.StokTakingID.ToString()].Value is Guid)
					{
						// The default button is No, because undoing a count changes stock levels.
						if (MyMessageBox.Show("در صورت ادامه این عملیات موجودی ها به حالت قبل از انجام این انبار گردانی تغییر پیدا خواهند کرد، آیا از ادامه عملیات اطمینان دارید؟", "لغو انبار گردانی", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
							return;

						// After the confirmation, an admin password is still needed. Any result
						// other than OK ends the undo.
						var f = new GetAdminPassForm(GetAdminPassForm.PasswordType.CustomerAdminUser);
						if (f.ShowDialog() == DialogResult.OK)
						{
							//چک کردن انبار گردانی اولین شماره سند ها
							StokTakingClass.CheckStoreDocs();

							Guid stockTakingGuidID = (Guid)extendedGridEXView1.CurrentRow.Cells[StokTakingClass.Fields.StokTakingID.ToString()].Value;
							long docNumber = 0;
							// docNumber stays 0 when the cell does not parse.
							long.TryParse(extendedGridEXView1.CurrentRow.Cells[StokTakingClass.Fields.DocNumber.ToString()].Value.ToString(), out docNumber);

							// An empty id skips Undo. The undo documents stay in place when Undo
							// returns false.
							if (stockTakingGuidID != Guid.Empty && StokTakingClass.Undo(stockTakingGuidID, docNumber))
							{
								// The undo documents are deleted only after Undo reports success.
								StokTakingClass.DeleteStockTakingUndoDocs(stockTakingGuidID);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Private Methods

		private void toolbar1_HelpButtonClick(object obj, EventArgs e)
		{
			// Each click opens a new, non-modal help window.
			var h = new Forms.Help.AnbarGardaniHelpForm();
			h.Show();
		}

		private void toolbar1_ExitButtonClick(object obj, EventArgs e)
		{
			// Closing goes through OnClosed, which clears the single instance.
			this.Close();
		}

		private void RefreshStores()
		{
			_bRaiseEvent = false;
			cmbStores.DataSource = StoreClass.GetAllStores(false, true);
			cmbStores.DisplayMember = StoreClass.Fields.StoreName.ToString();
			cmbStores.ValueMember = StoreClass.Fields.StoreID.ToString();
			// No store is selected after a reload, which makes RefreshGrid list the open counts of
			// all stores.
			cmbStores.SelectedIndex = -1;
			// The flag ends true after this method, whatever its value was before. In the refresh
			// handler the later rebinds therefore run with the guard already lifted.
			_bRaiseEvent = true;
		}

		private void RefreshUsers()
		{
			// The table goes to the counter combo as returned. The register combo is bound only
			// when the table is not null.
			var dt = UsersClass.GetAllUsers(true);
			cmbCounterUser.DataSource = dt;
			cmbCounterUser.DisplayMember = UsersClass.Fields.UserName.ToString();
			cmbCounterUser.ValueMember = UsersClass.Fields.UserID.ToString();
			if (dt != null)
			{
				// The register combo gets its own copy of the table. Two combos bound to one
				// DataTable share a CurrencyManager, and picking a user in one would move the
				// other.
				var newDT = dt.Copy();
				cmbRegisterUser.DataSource = newDT;
				cmbRegisterUser.DisplayMember = UsersClass.Fields.UserName.ToString();
				cmbRegisterUser.ValueMember = UsersClass.Fields.UserID.ToString();
			}

			// Both users default to the logged-in user.
			cmbCounterUser.SelectedValue = cmbRegisterUser.SelectedValue = ValvoToUtilityClass.CurrentUserID;
		}

		private void RefreshGrid()
		{
			if (_bRaiseEvent == false)
				return;

			// The grid is cleared first. On paths that never call SetGrid, such as a store with no
			// group selected, it stays empty.
			extendedGridEXView1.MainGridEX.DataSource = null;

			// With a store selected, the grid shows the count history for that store and group.
			// Only the admin gets the flag set to true.
			if (cmbStores.SelectedValue != null && cmbStores.SelectedValue is Guid)
			{
				if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID)
				{
					//تغییر عنوان عنوان جدول 
					lblGrid.Text = "انبار گردانی های قبلی:";
				}

				//Set Grid
				if (showGoodGroupsUserControl1.SelectedGroup != null)
				{
					var stokTakingDT = StokTakingClass.GetStokTaking(showGoodGroupsUserControl1.SelectedGroup.GroupID, (Guid)cmbStores.SelectedValue);
					if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID)
						StokTakingClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, stokTakingDT, true);
					else
					    StokTakingClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, stokTakingDT, false);
				}
			}
			else
			{
				lblGrid.Text = "انبار گردانی جاری:";
				// The AllowSelect permission is checked only on this no-store path. Without it the
				// grid is hidden and the notice label fills the panel.
				if (CheckUserPermission.CheckPermission(ClassesNameEnum.StokTaking, UserAllowsEnum.AllowSelect))
				{
					lblNotPermissionForUsers.Visible = false;
					extendedGridEXView1.Visible = true;

					// An EndDate that is an empty string or NULL both mean the count is still
					// open.
					var stokTakingDT = StokTakingClass.GetStokTaking(" WHERE dbo.tblStokTaking.[" + StokTakingClass.Fields.EndDate + "] = '' OR dbo.tblStokTaking.[" + StokTakingClass.Fields.EndDate + "] IS NULL");
					StokTakingClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers, stokTakingDT, false);
				}
				else
				{
					lblNotPermissionForUsers.Visible = true;
					extendedGridEXView1.Visible = false;
				}
			}
		}

		/// <summary>
		/// Looks only for an open count on CashClass.SelectedCash. While one exists, the group,
		/// store and user selectors stay locked to it.
		/// </summary>
		private void CheckOpenDoc()
		{
			//تنظیم گرید همیشه لازم است
			RefreshGrid();
			// Only this cash's open count is looked up here. Other cashes' counts matter only in
			// StartStokeTaking's conflict check.
			var dt = StokTakingClass.GetOpenStokTaking(CashClass.SelectedCash);
			if (dt != null && dt.Rows.Count > 0 &&
				dt.Rows[0][StokTakingClass.Fields.StokTakingID.ToString()] != null &&
				dt.Rows[0][StokTakingClass.Fields.StokTakingID.ToString()] is Guid)
			{
				btnStartStokTaking.Text = "ادامه انجام عملیات انبارگردانی";
				// A Guid is required, so a DBNull id takes the else branch and unlocks the form.
				_openStokTakingDocID = (Guid)dt.Rows[0][StokTakingClass.Fields.StokTakingID.ToString()];

				// Locks the tree, the store and both user combos together. This keeps a resumed
				// count on the values it was started with.
				showGoodGroupsUserControl1.Enabled = cmbStores.Enabled = cmbCounterUser.Enabled =
					cmbRegisterUser.Enabled = false;
			}
			else
			{
				// Clearing the id means the next start asks for a backup and runs the conflict
				// check again.
				_openStokTakingDocID = Guid.Empty;
				btnStartStokTaking.Text = "شروع عملیات انبارگردانی";

				showGoodGroupsUserControl1.Enabled = cmbStores.Enabled = cmbCounterUser.Enabled =
					cmbRegisterUser.Enabled = true;
			}
		}

		#endregion

		/// <summary>Clean up any resources being used.</summary>
		protected override void OnClosed(EventArgs e)
		{
			// Clears the single instance so the next Constructor call builds a fresh form.
			if (_stokTakingFormiInstance != null)
			{
				_stokTakingFormiInstance.Dispose(true);
			}

			// Set to null even when it already was, so the next Constructor call always builds a
			// new form.
			_stokTakingFormiInstance = null;

			base.OnClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StokTakingForm));
			this.showGoodGroupsUserControl1 = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
			this.cmbStores = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
			this.label2 = new System.Windows.Forms.Label();
			this.lblGrid = new System.Windows.Forms.Label();
			this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.btnPrintForm = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.cmbCounterUser = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbRegisterUser = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
			this.btnStartStokTaking = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// showGoodGroupsUserControl1
			// 
			this.showGoodGroupsUserControl1.AllowDragItems = true;
			this.showGoodGroupsUserControl1.AllowDrop = true;
			this.showGoodGroupsUserControl1.AllowSelectLeve = false;
			this.showGoodGroupsUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
			this.showGoodGroupsUserControl1.DataSource = null;
			this.showGoodGroupsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.showGoodGroupsUserControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.showGoodGroupsUserControl1.Location = new System.Drawing.Point(0, 0);
			this.showGoodGroupsUserControl1.Name = "showGoodGroupsUserControl1";
			this.showGoodGroupsUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.showGoodGroupsUserControl1.SelectChildsAfterChecked = true;
			this.showGoodGroupsUserControl1.SelectedGroup = null;
			this.showGoodGroupsUserControl1.SelectedGroups = null;
			this.showGoodGroupsUserControl1.SelectedNode = null;
			this.showGoodGroupsUserControl1.ShowAllGroups = false;
			this.showGoodGroupsUserControl1.ShowClasses = false;
			this.showGoodGroupsUserControl1.ShowExcelButton = false;
			this.showGoodGroupsUserControl1.Size = new System.Drawing.Size(303, 390);
			this.showGoodGroupsUserControl1.TabIndex = 0;
			// 
			// cmbStores
			// 
			this.cmbStores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Top))) | System.Windows.Forms.AnchorStyles.Right;
			this.cmbStores.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbStores.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbStores.FormattingEnabled = true;
			this.cmbStores.IsForce = true;
			this.cmbStores.Location = new System.Drawing.Point(304, 57);
			this.cmbStores.Name = "cmbStores";
			this.cmbStores.Property = null;
			this.cmbStores.Size = new System.Drawing.Size(206, 21);
			this.cmbStores.TabIndex = 0;
			this.cmbStores.SelectedIndexChanged += new System.EventHandler(this.cmbStores_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Top))) | System.Windows.Forms.AnchorStyles.Right;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(516, 61);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(28, 13);
			this.label2.TabIndex = 301;
			this.label2.Text = "انبار:";
			// 
			// lblGrid
			// 
			this.lblGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Top))) | System.Windows.Forms.AnchorStyles.Right;
			this.lblGrid.Location = new System.Drawing.Point(452, 95);
			this.lblGrid.Name = "lblGrid";
			this.lblGrid.Size = new System.Drawing.Size(137, 13);
			this.lblGrid.TabIndex = 303;
			this.lblGrid.Text = "انبار گردانی های قبلی:";
			// 
			// extendedGridEXView1
			// 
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
			this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.extendedGridEXView1.FilterEditorVisible = false;
			this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
			this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.extendedGridEXView1.GroupByBoxVisible = true;
			this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
			this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.extendedGridEXView1.Location = new System.Drawing.Point(0, 0);
			this.extendedGridEXView1.Name = "extendedGridEXView1";
			this.extendedGridEXView1.PageFooterCenterText = "";
			this.extendedGridEXView1.PageHeaderCenterText = "";
			this.extendedGridEXView1.PageHeaderLeftText = "";
			this.extendedGridEXView1.PageHeaderRightText = "";
			this.extendedGridEXView1.PrintCount = ((short)(1));
			this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
			this.extendedGridEXView1.PrintPageNumber = true;
			this.extendedGridEXView1.SetLayoutAuto = true;
			this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
			this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
			this.extendedGridEXView1.ShowCommandBar = true;
			this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
			this.extendedGridEXView1.Size = new System.Drawing.Size(596, 150);
			this.extendedGridEXView1.TabIndex = 0;
			this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.Silver;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
			this.splitContainer1.Panel1.Controls.Add(this.showGoodGroupsUserControl1);
			this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
			this.splitContainer1.Panel2.Controls.Add(this.btnPrintForm);
			this.splitContainer1.Panel2.Controls.Add(this.cmbCounterUser);
			this.splitContainer1.Panel2.Controls.Add(this.label4);
			this.splitContainer1.Panel2.Controls.Add(this.cmbRegisterUser);
			this.splitContainer1.Panel2.Controls.Add(this.label3);
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Panel2.Controls.Add(this.btnStartStokTaking);
			this.splitContainer1.Panel2.Controls.Add(this.lblGrid);
			this.splitContainer1.Panel2.Controls.Add(this.cmbStores);
			this.splitContainer1.Panel2.Controls.Add(this.label2);
			this.splitContainer1.Panel2.Controls.Add(this.toolbar1);
			this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.splitContainer1.Size = new System.Drawing.Size(910, 390);
			this.splitContainer1.SplitterDistance = 303;
			this.splitContainer1.TabIndex = 305;
			// 
			// btnPrintForm
			// 
			this.btnPrintForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnPrintForm.FlatBorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPrintForm.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnPrintForm.Image = global::ValvoTo.Properties.Resources.Print;
			this.btnPrintForm.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnPrintForm.ImageSize = new System.Drawing.Size(24, 24);
			this.btnPrintForm.Location = new System.Drawing.Point(36, 322);
			this.btnPrintForm.Name = "btnPrintForm";
			this.btnPrintForm.Size = new System.Drawing.Size(262, 58);
			this.btnPrintForm.TabIndex = 4;
			this.btnPrintForm.Text = "پیش نمایش چاپ فرم انبار گردانی";
			this.btnPrintForm.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			this.btnPrintForm.Click += new System.EventHandler(this.btnPrintForm_Click);
			// 
			// cmbCounterUser
			// 
			this.cmbCounterUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbCounterUser.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCounterUser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCounterUser.FormattingEnabled = true;
			this.cmbCounterUser.IsForce = true;
			this.cmbCounterUser.Location = new System.Drawing.Point(304, 266);
			this.cmbCounterUser.Name = "cmbCounterUser";
			this.cmbCounterUser.Property = null;
			this.cmbCounterUser.Size = new System.Drawing.Size(206, 21);
			this.cmbCounterUser.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(516, 270);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(73, 13);
			this.label4.TabIndex = 306;
			this.label4.Text = "کاربر شمارنده:";
			// 
			// cmbRegisterUser
			// 
			this.cmbRegisterUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRegisterUser.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbRegisterUser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbRegisterUser.FormattingEnabled = true;
			this.cmbRegisterUser.IsForce = true;
			this.cmbRegisterUser.Location = new System.Drawing.Point(304, 293);
			this.cmbRegisterUser.Name = "cmbRegisterUser";
			this.cmbRegisterUser.Property = null;
			this.cmbRegisterUser.Size = new System.Drawing.Size(206, 21);
			this.cmbRegisterUser.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(516, 297);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(78, 13);
			this.label3.TabIndex = 308;
			this.label3.Text = "کاربر ثبت کننده:";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.extendedGridEXView1);
			this.panel1.Controls.Add(this.lblNotPermissionForUsers);
			this.panel1.Location = new System.Drawing.Point(4, 113);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(596, 150);
			this.panel1.TabIndex = 307;
			// 
			// lblNotPermissionForUsers
			// 
			this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
			this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
			this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
			this.lblNotPermissionForUsers.Size = new System.Drawing.Size(596, 150);
			this.lblNotPermissionForUsers.TabIndex = 305;
			this.lblNotPermissionForUsers.Text = "شما اجازه دیدن اسناد انبار گردانی را ندارید";
			this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblNotPermissionForUsers.Visible = false;
			// 
			// btnStartStokTaking
			// 
			this.btnStartStokTaking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Bottom)));
			this.btnStartStokTaking.FlatBorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnStartStokTaking.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnStartStokTaking.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnStartStokTaking.ImageSize = new System.Drawing.Size(24, 24);
			this.btnStartStokTaking.Location = new System.Drawing.Point(304, 322);
			this.btnStartStokTaking.Name = "btnStartStokTaking";
			this.btnStartStokTaking.Size = new System.Drawing.Size(262, 58);
			this.btnStartStokTaking.TabIndex = 3;
			this.btnStartStokTaking.Text = "شروع عملیات انبار گردانی";
			this.btnStartStokTaking.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			this.btnStartStokTaking.Click += new System.EventHandler(this.btnStartStokTaking_Click);
			// 
			// toolbar1
			// 
			this.toolbar1.AllowExit = false;
			this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
			this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
			this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.toolbar1.CancelButtonEnabled = false;
			this.toolbar1.CancelButtonVisible = false;
			this.toolbar1.DeleteButtonEnabled = true;
			this.toolbar1.DeleteButtonVisible = false;
			this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolbar1.EditButtonEnabled = true;
			this.toolbar1.EditButtonVisible = false;
			this.toolbar1.ExitButtonVisible = true;
			this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.toolbar1.FullScreenButtonVisible = true;
			this.toolbar1.HelpButtonVisible = true;
			this.toolbar1.Location = new System.Drawing.Point(0, 0);
			this.toolbar1.Mode = ToolbarMode.None;
			this.toolbar1.Name = "toolbar1";
			this.toolbar1.NewButtonEnabled = true;
			this.toolbar1.NewButtonVisible = false;
			this.toolbar1.PrintButtonVisible = false;
			this.toolbar1.PrintToolTipText = "چاپ";
			this.toolbar1.RaiseLoadEvent = true;
			this.toolbar1.RefreshButtonEnabled = true;
			this.toolbar1.RefreshButtonVisible = true;
			this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolbar1.SaveAndPrintButtonEnabled = false;
			this.toolbar1.SaveAndPrintButtonVisible = false;
			this.toolbar1.SaveButtonEnabled = true;
			this.toolbar1.SaveButtonVisible = false;
			this.toolbar1.SearchButtonVisible = false;
			this.toolbar1.SettingsButtonVisible = false;
			this.toolbar1.ShortCutButtonVisible = true;
			this.toolbar1.ShowPanelButtonVisible = false;
			this.toolbar1.Size = new System.Drawing.Size(603, 37);
			this.toolbar1.TabIndex = 5;
			this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
			this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
			this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
			// 
			// StokTakingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(910, 390);
			this.Controls.Add(this.splitContainer1);
			this.KeyPreview = true;
			this.Name = "StokTakingForm";
			this.Text = "انبار گردانی";
			this.Load += new System.EventHandler(this.StokTakingForm_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
