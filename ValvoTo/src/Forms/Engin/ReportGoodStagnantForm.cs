/*
 * Lists the goods returned by the ReportGoodStagnant stored procedure for a date range and a
 * chosen set of operation kinds (sale, buy and their returns). The Show button checks the user's
 * permission, runs the procedure, adds an unticked Select column and lays out the grid columns,
 * taking property captions from the global goods group. Delete works on the ticked rows, deleting
 * each good by its GoodID and re-running Show through btnShow.PerformClick when any delete
 * succeeds. Double-clicking a row opens UpdateGoodForm for that good. The static Constructor
 * method hands out one shared window, which OnClosed releases.
 */
namespace ValvoTo.Forms.Engin
{	
	using System;
	using System.Data;	
	using ValvoTo.Forms.Global;
	using ExtendedGridEX;
	using System.Drawing.Printing;
	using ValvoTo.Classes.Global;
	using System.Data.SqlClient;
	using ValvoTo.Classes.Goods;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;
	using ValvoTo.UserControls.Global;

	/// <summary>
	/// این فرم به نمایش کالاهای راکد میپردازد
	/// </summary>
	public class ReportGoodStagnantForm : ForInheritForm
	{
		#region Constructor And Load
		/// <summary>
		/// Holds the single open instance; it is set in Constructor and cleared in OnClosed, so
		/// only one report window exists at a time.
		/// </summary>
		private static ReportGoodStagnantForm _reportGoodStagnantFormInstance = null;

		/// <summary>
		/// Only builds the controls; callers that want the shared window go through Constructor
		/// instead.
		/// </summary>
		public ReportGoodStagnantForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the open form, bringing it to the front, or creates a new one when none is open
		/// or the last one was closed.
		/// </summary>
		public static ReportGoodStagnantForm Constructor()
		{
			// A new form is returned without being shown, so the caller must display it; an
			// existing one is only activated.
			if (_reportGoodStagnantFormInstance == null)
			{
				_reportGoodStagnantFormInstance = new ReportGoodStagnantForm();
			}
			else
			{
				_reportGoodStagnantFormInstance.Activate();
			}
			return _reportGoodStagnantFormInstance;
		}

		private void ReportGoodStagnantForm_Load(object sender, EventArgs e)
		{
			// Both dates start at today, so the first report covers a single day.
			pccTo.CurrentDate=pccFrom.CurrentDate=DateTime.Now;
		} 
		#endregion

		#region Toolbar Buttons Methode
		/// <summary>
		/// متد زیر زمانی که روی دکمه خروج از نوار ابزار کلیک میشود اجرا میشود
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="e"></param>
		private void toolbar1_ExitButtonClick(object obj, EventArgs e)
		{
			// Closing raises OnClosed, which clears the shared instance.
			Close();
		}


		/// <summary>
		/// زمانی که روی دکمه نمایش کلیک میشود
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnShow_Click(object sender, EventArgs e)
		{
			try
			{
				// The permission check runs before any other validation, so a user without select
				// rights gets no warning about operations and no query.
				if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodStagnantReport, UserAllowsEnum.AllowSelect, "گزارش کالاهای راکد", true))
				{
					return;
				}
				// Each check box feeds one bit parameter of the procedure; with none ticked, the
				// report is refused before any database work.
				if (!chkSale.Checked && !chkBuy.Checked && !chkSaleReturn.Checked && !chkBuyReturn.Checked)
				{
					MyMessageBoxNamespace.MyMessageBox.Show("انتخاب حداقل یک عملیات اجباریست",
					                                        "هشدار",MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
					return;
				}
				// The connection is never opened here; SqlDataAdapter.Fill opens a closed
				// connection itself and closes it again afterwards.
				SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
				SqlCommand comm = new SqlCommand();
				comm.CommandTimeout = 2000000000;
				#region Other Sqlcommand propertyssss
				comm.Connection = cn;
				comm.CommandType = CommandType.StoredProcedure;
				comm.CommandText = "[dbo].[ReportGoodStagnant]";
				// The From date is sent at the start of its day and the To date at 23:59:59, so
				// the whole To day is included. For example, picking the same day for both sends
				// that day from 0:0:0 to 23:59:59.
				comm.Parameters.AddRange(new[]
				                         	{
				                         		new SqlParameter("DateFrom", pccFrom.CurrentDate.ToString("yyyy/MM/dd 0:0:0")),
				                         		new SqlParameter("DateTo", pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59")),
				                         		new SqlParameter("Sale", chkSale.Checked),
				                         		new SqlParameter("Buy",chkBuy.Checked),
				                         		new SqlParameter("ReturnSale", chkSaleReturn.Checked),
				                         		new SqlParameter("ReturnBuy", chkBuyReturn.Checked)
				                         	});

				SqlDataAdapter dAdaper = new SqlDataAdapter(comm);
				#endregion
				DataTable dt = new DataTable();
				dAdaper.Fill(dt);
				// The Select column exists only in the grid, not in the query result. Filling it
				// with false makes every check box start unticked instead of holding DBNull.
				dt.Columns.Add("Select", typeof (Boolean));
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					dt.Rows[i]["Select"] = false;
				}
				// Both settings are read from GlobalSettingsClass on every run, so changes made
				// elsewhere apply to the next Show.
				extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
				extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
				// Binding replaces the previous result, and the column layout below is applied
				// again after each bind.
				extendedGridEXView1.SetDataSource(dt,true);
				// If nothing was bound there is no root table, and all column layout is skipped.
				if (extendedGridEXView1.MainGridEX.RootTable != null)
				{
					// Editing is turned on only so the Select check box can be ticked. Every
					// column is made non-selectable first, and then only Select is re-enabled.
					extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
					foreach (GridEXColumn gridExColumn in extendedGridEXView1.MainGridEX.RootTable.Columns )
					{
						gridExColumn.Selectable = false;
					}
					// GoodID is hidden but kept in the table because delete and double-click read
					// it from the row.
					if (extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()] != null)
					{
						extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()].Visible = false;
					}
					if (extendedGridEXView1.MainGridEX.RootTable.Columns["Select"] != null)
					{
						extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Caption = "انتخاب";
						// Select, GoodName and Count are moved to positions 0, 1 and 2.
						extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Position = 0;
						extendedGridEXView1.MainGridEX.RootTable.Columns["Select"].Selectable = true;
					}
					if (extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
					{
						extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
						extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 1;
					}
					if (extendedGridEXView1.MainGridEX.RootTable.Columns["Count"]!=null)
					{
						extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Caption = "موجودی";
						extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Position = 2;
					}
					#region Proccess for Show GoodsGroup In colomns
					// Property columns come back named by PropertyID; their readable captions are
					// taken from the global goods group.
					Group goodGroup = ValvoTo.Classes.Global.BaseObjects.GoodsGroup;
					for (int i = 0; i < goodGroup.AllProperties.Count; i++)
					{
						// Property columns are looked up by PropertyID in upper case, then lower
						// case. Properties with no matching column keep no caption and are
						// skipped.
						GridEXColumn col = extendedGridEXView1.MainGridEX.RootTable.Columns[goodGroup.AllProperties[i].PropertyID.ToString().ToUpper()];
						if (col == null)
						{
							col = extendedGridEXView1.MainGridEX.RootTable.Columns[goodGroup.AllProperties[i].PropertyID.ToString().ToLower()];
						}
						if (col != null)
						{
							col.Caption = goodGroup.AllProperties[i].PropertyName;
						}
					}
					#endregion
					// Sizing runs after the captions are set, so widths fit the new header text.
					extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
					extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
					extendedGridEXView1.MainGridEX.AutoSizeColumns();
				}
			}
			catch (Exception ex)
			{
				// On any failure the error is logged, and the grid keeps whatever it showed
				// before.
				LogExceptions.LogThis(this.Name,"btnShow",ex,true);
			}
		}
		/// <summary>
		/// زمانی که روی دکمه حذف کلیک میشود
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="e"></param>
		private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
		{
			// Nothing is touched unless the user confirms; answering No returns at once.
			if(MyMessageBoxNamespace.MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("کالا"), "حذف",
			                                        MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxIcon.Question)==DialogResult.No)
			{
				return;
			}
			// Becomes true as soon as one good is deleted, and decides below whether the report is
			// reloaded.
			bool DeleteDone = false;
			// Ticked rows are deleted one at a time. A failed delete shows a warning and moves on
			// to the next row, so earlier deletions are not undone.
			foreach (GridEXRow gridExRow in extendedGridEXView1.MainGridEX.GetDataRows())
			{
				bool select = false;
				if (gridExRow.Cells["Select"].Value != null)
				{
					// A null or unparsable cell counts as unticked.
					bool.TryParse(gridExRow.Cells["Select"].Value.ToString(), out select);
				}
				if (select)
				{
					// The column is checked before its cell is read, so a result without a GoodID
					// column deletes nothing.
					if (gridExRow.Table.Columns[Good.Fields.GoodID.ToString()] != null)
					{
						if (gridExRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
						{
							Guid goodID = (Guid)gridExRow.Cells[Good.Fields.GoodID.ToString()].Value;
							// Rows without a GoodID Guid, or with an empty one, are passed over
							// silently.
							if (goodID != Guid.Empty)
							{
								// Each good is deleted by its ID; WorkProperly false means this
								// good stays and the loop goes on.
								MethodReturn mr = Good.Delete(goodID, false);
								if (!mr.WorkProperly)
								{
									// The message from Delete is preferred; when it is empty, a
									// generic warning names the good from its GoodName cell.
									if (!string.IsNullOrEmpty(mr.Message))
									{
										MyMessageBoxNamespace.MyMessageBox.Show(mr.Message, "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
									}
									else
									{
										MyMessageBoxNamespace.MyMessageBox.Show("کالای (" + gridExRow.Cells[Good.Fields.GoodName.ToString()].Value + ") " + "قابل حذف نمیباشد", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                                    }
								}
								else
								{
									DeleteDone = true;
								}
							}
						}
					}
				}
			}
            // The report reloads only if at least one deletion succeeded. Reloading rebuilds the
            // Select column, so all ticks are cleared.
            if (DeleteDone)
			{
				// The toolbar mode records whether a delete happened: Delete after at least one
				// success, None otherwise.
				toolbar1.Mode = ToolbarMode.Delete;
				// PerformClick runs btnShow_Click again with its permission and operation checks.
				// If the user has since unticked every operation, the reload stops at the warning
				// and the grid keeps the old rows.
				btnShow.PerformClick();
			}
			else
			{
				toolbar1.Mode = ToolbarMode.None;
			}
		}
		/// <summary>
		/// زمانی که روی یک سطر دوبار کلیک میشود فرم ویرایش کالا باز میشود
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			// Reads CurrentRow rather than the event's row, so the good opened is the grid's
			// current row.
			if (extendedGridEXView1.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()] != null)
			{
				// Opens the edit form only when the row carries a Guid GoodID. The form is modal
				// and is disposed once it closes.
				if (extendedGridEXView1.CurrentRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
				{
					// Good.Load fetches the good by ID for the edit form. The grid is not
					// refreshed afterwards, so edits appear only on the next Show.
					UpdateGoodForm frm = new UpdateGoodForm(Good.Load((Guid)extendedGridEXView1.CurrentRow.Cells[Good.Fields.GoodID.ToString()].Value), false);
					frm.ShowDialog();
					frm.Dispose();
				}
			}
		}
		/// <summary>
		/// زمانی که روی دکمه راهنما کلیک می شود
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="e"></param>
		private void toolbar1_HelpButtonClick(object obj, EventArgs e)
		{
			// A new help window is opened on each click; it is modeless and is not tracked by this
			// form.
			ValvoTo.Forms.Help.GoodStagnentReportHelpForm frm = new ValvoTo.Forms.Help.GoodStagnentReportHelpForm();
			frm.Show();
		}		
		#endregion

		#region Other Methodes

		/// <summary>
		/// هنگام بسته شدن فرم، نمونه ذخیره شده فرم پاک میشود
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosed(EventArgs e)
		{
			// Cleared on close so the next Constructor call builds a new form instead of returning
			// a closed one.
			_reportGoodStagnantFormInstance = null;
			// The instance is cleared before the base handler runs, so code reacting to the close
			// already sees no open form.
			base.OnClosed(e);
		}
		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Holds designer components and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// pccFrom and pccTo supply the DateFrom and DateTo parameters; both are set to today on
		/// load.
		/// </summary>
		private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
		private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
		private Label label2;
		private Label label1;
		private ExtendedGridEXView extendedGridEXView1;
		/// <summary>
		/// The four check boxes map to the Buy, Sale, ReturnSale and ReturnBuy parameters of the
		/// procedure.
		/// </summary>
		private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkBuy;
		private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkSale;
		private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkSaleReturn;
		private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkBuyReturn;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnShow;
		private ToolbarUserControl toolbar1;

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base form
		/// release its controls.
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
		/// Builds and places the controls and wires the Load, Show, grid double-click and toolbar
		/// Delete, Exit and Help handlers. The grid starts read-only until btnShow_Click enables
		/// editing for the Select column. Buy and Sale start ticked while both returns start
		/// unticked.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportGoodStagnantForm));
			this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
			this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
			this.chkBuy = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.chkSale = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.chkSaleReturn = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.chkBuyReturn = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pccTo
			// 
			this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 13, 13, 6, 0);
			this.pccTo.FormDayColor = System.Drawing.Color.Empty;
			this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
			this.pccTo.Location = new System.Drawing.Point(277, 57);
			this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
			this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
			this.pccTo.Name = "pccTo";
			this.pccTo.Property = null;
			this.pccTo.Size = new System.Drawing.Size(183, 20);
			this.pccTo.TabIndex = 7;
			// 
			// pccFrom
			// 
			this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 13, 13, 6, 0);
			this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
			this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
			this.pccFrom.Location = new System.Drawing.Point(515, 57);
			this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
			this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
			this.pccFrom.Name = "pccFrom";
			this.pccFrom.Property = null;
			this.pccFrom.Size = new System.Drawing.Size(183, 20);
			this.pccFrom.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(464, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "تا تاریخ:";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(702, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "از تاریخ:";
			// 
			// extendedGridEXView1
			// 
			this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
			this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.extendedGridEXView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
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
			this.extendedGridEXView1.FilterEditorVisible = false;
			this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
			this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.extendedGridEXView1.GroupByBoxVisible = true;
			this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
			this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.extendedGridEXView1.Location = new System.Drawing.Point(0, 170);
			this.extendedGridEXView1.Name = "extendedGridEXView1";
			this.extendedGridEXView1.PageFooterCenterText = "";
			this.extendedGridEXView1.PageHeaderCenterText = "";
			this.extendedGridEXView1.PageHeaderLeftText = "";
			this.extendedGridEXView1.PageHeaderRightText = "";
			this.extendedGridEXView1.PrintCount = ((short)(1));
			this.extendedGridEXView1.PrinterSetting = ((PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
			this.extendedGridEXView1.PrintPageNumber = true;
			this.extendedGridEXView1.SetLayoutAuto = true;
			this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
			this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
			this.extendedGridEXView1.ShowCommandBar = true;
			this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
			this.extendedGridEXView1.Size = new System.Drawing.Size(762, 217);
			this.extendedGridEXView1.TabIndex = 8;
			this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
			this.extendedGridEXView1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
			// 
			// chkBuy
			// 
			this.chkBuy.AutoSize = true;
			this.chkBuy.Checked = true;
			this.chkBuy.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBuy.Location = new System.Drawing.Point(191, 28);
			this.chkBuy.Name = "chkBuy";
			this.chkBuy.Property = null;
			this.chkBuy.Size = new System.Drawing.Size(47, 17);
			this.chkBuy.TabIndex = 9;
			this.chkBuy.Text = "خرید";
			this.chkBuy.UseVisualStyleBackColor = true;
			// 
			// chkSale
			// 
			this.chkSale.AutoSize = true;
			this.chkSale.Checked = true;
			this.chkSale.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSale.Location = new System.Drawing.Point(184, 51);
			this.chkSale.Name = "chkSale";
			this.chkSale.Property = null;
			this.chkSale.Size = new System.Drawing.Size(54, 17);
			this.chkSale.TabIndex = 10;
			this.chkSale.Text = "فروش";
			this.chkSale.UseVisualStyleBackColor = true;
			// 
			// chkSaleReturn
			// 
			this.chkSaleReturn.AutoSize = true;
			this.chkSaleReturn.Location = new System.Drawing.Point(59, 51);
			this.chkSaleReturn.Name = "chkSaleReturn";
			this.chkSaleReturn.Property = null;
			this.chkSaleReturn.Size = new System.Drawing.Size(108, 17);
			this.chkSaleReturn.TabIndex = 12;
			this.chkSaleReturn.Text = "مرجوعی از فروش";
			this.chkSaleReturn.UseVisualStyleBackColor = true;
			// 
			// chkBuyReturn
			// 
			this.chkBuyReturn.AutoSize = true;
			this.chkBuyReturn.Location = new System.Drawing.Point(66, 28);
			this.chkBuyReturn.Name = "chkBuyReturn";
			this.chkBuyReturn.Property = null;
			this.chkBuyReturn.Size = new System.Drawing.Size(101, 17);
			this.chkBuyReturn.TabIndex = 11;
			this.chkBuyReturn.Text = "مرجوعی از خرید";
			this.chkBuyReturn.UseVisualStyleBackColor = true;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uiGroupBox1.Controls.Add(this.chkSaleReturn);
			this.uiGroupBox1.Controls.Add(this.chkBuyReturn);
			this.uiGroupBox1.Controls.Add(this.chkSale);
			this.uiGroupBox1.Controls.Add(this.chkBuy);
			this.uiGroupBox1.Location = new System.Drawing.Point(442, 84);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(256, 80);
			this.uiGroupBox1.TabIndex = 13;
			this.uiGroupBox1.Text = "عملیات هایی که مایلید در نظر گرفته شود";
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// btnShow
			// 
			this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShow.Image = ValvoTo.Properties.Resources.Eye;
			this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
			this.btnShow.Location = new System.Drawing.Point(277, 134);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(136, 30);
			this.btnShow.TabIndex = 14;
			this.btnShow.Text = "نمایش";
			this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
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
			this.toolbar1.DeleteButtonVisible = true;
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
			this.toolbar1.RefreshButtonVisible = false;
			this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolbar1.SaveAndPrintButtonEnabled = false;
			this.toolbar1.SaveAndPrintButtonVisible = false;
			this.toolbar1.SaveButtonEnabled = true;
			this.toolbar1.SaveButtonVisible = false;
			this.toolbar1.SearchButtonVisible = false;
			this.toolbar1.SettingsButtonVisible = false;
			this.toolbar1.ShortCutButtonVisible = true;
			this.toolbar1.Size = new System.Drawing.Size(763, 37);
			this.toolbar1.TabIndex = 15;
			this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
			this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
			this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
			// 
			// ReportGoodStagnantForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(763, 390);
			this.Controls.Add(this.toolbar1);
			this.Controls.Add(this.btnShow);
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.extendedGridEXView1);
			this.Controls.Add(this.pccTo);
			this.Controls.Add(this.pccFrom);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.KeyPreview = true;
			this.Name = "ReportGoodStagnantForm";
			this.Text = "گزارش کالاهای راکد";
			this.Load += new System.EventHandler(this.ReportGoodStagnantForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.uiGroupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		 
		#endregion
	}
}
