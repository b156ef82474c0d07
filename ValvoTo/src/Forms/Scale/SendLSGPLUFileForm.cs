/*
 * Lets the user pick a scale, build an ordered list of goods for it and send that list to the
 * scale. Refresh fills the sale-price and scale combos, and choosing a scale fills its IP and
 * name. Edit loads the stored list into _dtGoods through LoadGoods and shows it through
 * RefreshGrid. Goods come in from the group tree grid, the search box or the kilo-goods query, all
 * through AddGood, and are removed or moved up by Row. Save clears the stored rows and the scale,
 * then writes each row to the database and to the scale. _dtGoods is the state all of these share,
 * and _saved records whether there are unsent changes when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Drawing.Printing;
using System.Xml.Linq;
using ValvoTo.Classes;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Engin;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Scale;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;

namespace ValvoTo.Forms.Scale
{
	public partial class SendLSGPLUFileForm : ForInheritForm
	{
		/// <summary>
		/// Holds the single open form. Constructor hands it out and OnClosed resets it.
		/// </summary>
		private static SendLSGPLUFileForm _createPLUGoodsListFormInstance = null;

		/// <summary>
		/// True while nothing is pending. AddGood and btnAddGood set it false; a successful Save
		/// and Cancel set it true; FormClosing reads it.
		/// </summary>
		private bool _saved = true;
		/// <summary>
		/// Working list for the selected scale. It holds the Row, GoodID, GroupName, GoodCode and
		/// GoodName columns that this code reads and writes. Row sets the display order and is the
		/// row number Save stores. It stays null until LoadGoods runs.
		/// </summary>
		private DataTable _dtGoods;
		/// <summary>
		/// While false, cmbSclaeNumbers_SelectedIndexChanged returns at once, so rebinding the
		/// scale combo does not fill the IP and name fields midway.
		/// </summary>
		private bool _bRaiseEvent = true;
		public SendLSGPLUFileForm()
		{
			InitializeComponent();
			// Multiple selection lets btnAddGood and btnRemoveGood act on every selected row at
			// once.
			gridEXAllGoods.MainGridEX.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			gridEXSelectedGoods.MainGridEX.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;					
            gridEXAllGoods.MainGridEX.RowDoubleClick += gridEXAllGoods_RowDoubleClick;
            // These handlers go on the inner grid and tree view, so they are attached here rather
            // than in the designer code.
            showGoodGroupsUserControl1.MainTreeView.AfterSelect += showGoodGroupsUserControl1_AfterSelect;
		}

		/// <summary>
		/// Activates and returns the open form if there is one, so only one instance exists at a
		/// time.
		/// </summary>
		public static SendLSGPLUFileForm Constructor()
		{
			if (_createPLUGoodsListFormInstance == null)
			{
				_createPLUGoodsListFormInstance = new SendLSGPLUFileForm();
			}
			else
			{
				_createPLUGoodsListFormInstance.Activate();
			}
			return _createPLUGoodsListFormInstance;
		}

		/// <summary>
		/// Clearing the static reference makes the next Constructor call build a new form.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{			
			if (_createPLUGoodsListFormInstance != null)
			{
				_createPLUGoodsListFormInstance.Dispose(true);
			}
			_createPLUGoodsListFormInstance = null;
			base.OnClosed(e);
		}

		private void CreatePLUGoodsListForm_Load(object sender, EventArgs e)
		{
			// The refresh fills both combos. Saved is set after the refresh request, replacing the
			// None mode that refreshList sets at its end.
			toolbar1.RaiseRefreshEvent();
			toolbar1.Mode = ToolbarMode.Saved;
		}

		private void btnShowGoods_Click(object sender, EventArgs e)
		{
            // Shows the stored list for the scale number in the combo without turning on editing.
            LoadGoods();
            RefreshGrid();
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			ShowLSGSCaleNumbersForm frm = new ShowLSGSCaleNumbersForm();
			// The target scale must have a positive number, and the dialog must return OK.
			if (frm.ShowDialog() == DialogResult.OK && frm.SelectedNumber > 0)
			{
				if (MyMessageBox.Show("با ادامه این عملیات کالاها از ترازوی مقصد حذف شده و کالاهای ترازوی مبدا جایگزین آن میشود، آیا ادامه میدهید؟", "کپی کالاها", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Stop) == DialogResult.Yes)
				{
                    // Reloads _dtGoods from the scale currently selected in the combo, so Save
                    // sends the source scale's list under the target number.
                    btnShowGoods.PerformClick();
					if (Save(frm.SelectedNumber))
					{
						MyMessageBox.Show("عملیات ارسال کالا انجام شد", "Dibal", MyMessageBoxIcon.Information);
					}
				}
			}
		}

		private async void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
		{
            await refreshList(obj, e);
		}

        private async Task refreshList(object obj,EventArgs e)
        {
            // Binding a new DataSource can raise SelectedIndexChanged, so the handler is muted
            // here and called once explicitly at the end.
            _bRaiseEvent = false;
            var salePrices = PricePropertiesClass.GetAllPriceProperties();
            if (salePrices != null && salePrices.Count > 0)
            {
                cmbSalePrices.DataSource = salePrices;
                cmbSalePrices.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbSalePrices.ValueMember = Property.PropertyFields.PropertyID.ToString();
                // If the default price ID is missing from the list, the failed assignment is
                // ignored and the combo keeps the selection it got from binding.
                try
                { cmbSalePrices.SelectedValue = SaleSettingsClass.DefaultSalePrice; }
                catch { }
            }
            else
                cmbSalePrices.DataSource = null;
            // ID is the value and ScaleNumber is the display text. LoadGoods and the Save button
            // both take the scale number from this display text.
            DataTable dt = LSGClass.GetAllScaleNumbers();
            cmbSclaeNumbers.DataSource = dt;
            cmbSclaeNumbers.ValueMember = "ID";
            cmbSclaeNumbers.DisplayMember = "ScaleNumber";
            _bRaiseEvent = true;
            // Runs the selection handler with the flag on, so the IP and name fields match
            // whichever scale binding selected.
            cmbSclaeNumbers_SelectedIndexChanged(obj, e);
            showGoodGroupsUserControl1.DataSource = BaseObjects.GoodsGroup;
            toolbar1.Mode = ToolbarMode.None;
        }

		private void toolbar1_CancelButtonClick(object obj, EventArgs e)
		{
			// Locks the editing controls and re-enables scale choice and Copy. _dtGoods keeps its
			// edits until the next LoadGoods.
			showGoodGroupsUserControl1.Enabled = tableLayoutPanel1.Enabled = goodTextBoxUserControl1.Enabled = false;
            btnShowGoods.Enabled = cmbSclaeNumbers.Enabled = btnCopy.Enabled = true;
            toolbar1.Mode = ToolbarMode.Cancel;
            _saved = true;
		}

		private void toolbar1_EditButtonClick(object obj, EventArgs e)
		{
			// The combo is a DropDownList, so its Text is empty only when no scale is listed or
			// selected.
			if (cmbSclaeNumbers.Text == string.Empty)
			{
				MyMessageBox.Show("لطفا شماره ترازو را مشخص نمایید", "شماره ترازو", MyMessageBoxIcon.Exclamation);
				return;
			}
            showGoodGroupsUserControl1.Enabled = tableLayoutPanel1.Enabled = goodTextBoxUserControl1.Enabled = true;
            btnShowGoods.Enabled = cmbSclaeNumbers.Enabled = btnCopy.Enabled = false;
            // Editing always starts from the stored list, because LoadGoods replaces _dtGoods and
            // drops any earlier unsent edits.
            LoadGoods();
            RefreshGrid();
            toolbar1.CancelButtonEnabled = true;
            toolbar1.EditButtonEnabled = false;
            toolbar1.SaveButtonEnabled = true;
            btnCopy.Enabled = false;
		}

		private void goodTextBoxUserControl1_GoodSelected(Good good)
		{
			AddGood(good);
		}		

		private void showGoodGroupsUserControl1_AfterSelect(Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Only the first selected group's goods are loaded into the left grid.
			if (showGoodGroupsUserControl1.SelectedGroups != null && showGoodGroupsUserControl1.SelectedGroups.Count > 0)
			{
				showGoodGroupsUserControl1.SelectedGroups.RefreshGoods();
				gridEXAllGoods.SetDataSource(Group.GetGoodsWithProps(showGoodGroupsUserControl1.SelectedGroups[0].GroupID, 0, 999999999999), true);
				if (gridEXAllGoods.MainGridEX.RootTable != null)
				{
					if (gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()] != null)
					{
						gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()].Visible = false;
					}
					if (gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
					{
						gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
						gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 0;
					}
				}
			}
		}

		/// <summary>
		/// Fills the left grid from the MakeGoodTable stored procedure, using the fixed group ID
		/// and SELECT text passed below. The result replaces whatever group was shown. Fill opens
		/// and closes the connection itself.
		/// </summary>
		private void btnAllKiloGoods_Click(object sender, EventArgs e)
		{
			SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
			SqlDataAdapter ad = new SqlDataAdapter();
			ad.SelectCommand = new SqlCommand();
			ad.SelectCommand.Connection = cn;
			ad.SelectCommand.CommandTimeout = 200000000;
			ad.SelectCommand.CommandType = CommandType.StoredProcedure;
			ad.SelectCommand.CommandText = "[dbo].[MakeGoodTable]";
			ad.SelectCommand.Parameters.AddWithValue("GroupID", "7d61679e-230a-4976-9440-05028ef2984e");
			ad.SelectCommand.Parameters.AddWithValue("Select", "SELECT GoodID, GoodName, IsGood FROM tblGoods WHERE GoodID IN (SELECT InstanceID FROM tblInstanceValues WHERE PropertyID = '33563a5e-0763-43db-903c-52878879edd9' AND IPValue = '45940f36-1656-48b3-b3e1-769f2e5e20d3')");
			ad.SelectCommand.Parameters.AddWithValue("UseRange", "False");
			ad.SelectCommand.Parameters.AddWithValue("Start", "0");
			ad.SelectCommand.Parameters.AddWithValue("End", "0");
			ad.SelectCommand.Parameters.AddWithValue("IsAdmin", "False");
			ad.SelectCommand.Parameters.AddWithValue("ForWeb", "False");
			ad.SelectCommand.Parameters.AddWithValue("SelectAfterSelect", "");
			DataTable dt = new DataTable();
			ad.Fill(dt);
			gridEXAllGoods.SetDataSource(dt, true);
			if (gridEXAllGoods.MainGridEX.RootTable != null)
			{
				if (gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()] != null)
				{
					gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()].Visible = false;
				}
				if (gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
				{
					gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
					gridEXAllGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 0;
				}
			}

		}

		/// <summary>
		/// Adds every row of the left grid in order. The loop stops at the first duplicate the user
		/// declines, because AddGood then returns false. Any exception ends the loop quietly and
		/// hides the bar.
		/// </summary>
		private void btnAddAllGoods_Click(object sender, EventArgs e)
		{
			try
			{
				progressBar1.Visible = true;
				progressBar1.Maximum = gridEXAllGoods.ItemCount;
				this.Refresh();
				foreach (GridEXRow row in gridEXAllGoods.MainGridEX.GetRows())
				{
					if (row.Cells[Good.Fields.GoodID.ToString()] != null)
					{
						if (row.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
						{
							Good good = Good.Load((Guid)row.Cells[Good.Fields.GoodID.ToString()].Value);
							if (good != null)
							{
								if (!AddGood(good))
								{
									break;
								}
							}
						}
					}
					// The bar never reaches Maximum. With 5 rows it reads 1, 2, 3, 4 and then
					// stays at 4.
					if (progressBar1.Value + 1 < progressBar1.Maximum)
					{
						progressBar1.Value += 1; this.Refresh();
					}
				}
				progressBar1.Visible = false;
			}
			catch (Exception)
			{
				progressBar1.Visible = false;
			}
			finally
			{
				progressBar1.Visible = false;
			}
		}

		/// <summary>
		/// AddGood's result is ignored here, so declining one duplicate does not stop the other
		/// selected goods. With nothing selected, the mode and _saved stay as they were.
		/// </summary>
		private void btnAddGood_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < gridEXAllGoods.MainGridEX.SelectedItems.Count; i++)
			{
				Good good = Good.Load((Guid)gridEXAllGoods.MainGridEX.SelectedItems[i].GetRow().Cells[Good.Fields.GoodID.ToString()].Value);
				if (good != null)
				{
					AddGood(good);
				}
                toolbar1.Mode = ToolbarMode.Edit;
                toolbar1.EditButtonEnabled = false;
                _saved = false;
			}
		}

		private void btnRemoveGood_Click(object sender, EventArgs e)
		{
			// IDs are gathered first and rows removed in a second pass, so the grid's selection is
			// read before the table changes.
			ArrayList ar = new ArrayList();
			for (int i = 0; i < gridEXSelectedGoods.MainGridEX.SelectedItems.Count; i++)
			{
				GridEXRow row = gridEXSelectedGoods.MainGridEX.SelectedItems[i].GetRow();
				if (row != null)
				{
					if (row.Cells[Good.Fields.GoodID.ToString()] != null)
					{
						if (row.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
						{
							ar.Add((Guid)row.Cells[Good.Fields.GoodID.ToString()].Value);
						}
					}
				}
			}
			for (int i = 0; i < ar.Count; i++)
			{
				if (_dtGoods != null)
				{
					// Matches by GoodID text in a DataTable filter. Only the first match is
					// removed, and AddGood keeps IDs unique.
					DataRow[] drArr = _dtGoods.Select("GoodID = '" + ar[i].ToString() + "'");
					if (drArr.Length != 0)
					{
						// Remaining Row values are not renumbered. With rows 1, 2, 3, removing 2
						// leaves 1 and 3, and the next AddGood gives Row 4.
						_dtGoods.Rows.Remove(drArr[0]);
					}
				}
			}
			RefreshGrid();
		}

		private void toolbarUserControl1_SaveButtonClick(object obj, EventArgs e)
		{
			// SelectedValue is null when no scale is selected. The number passed to Save comes
			// from the display Text, not from the ID value.
			if (cmbSclaeNumbers.SelectedValue == null)
			{
				MyMessageBox.Show("لطفا شماره ترازو را مشخص نمایید", "شماره ترازو", MyMessageBoxIcon.Exclamation);
				return;
			}
			int scaleNumber = Convert.ToInt32(cmbSclaeNumbers.Text);
			if (Save(scaleNumber))
			{
				MyMessageBox.Show("عملیات ارسال کالا انجام شد", "Dibal", MyMessageBoxIcon.Information);
			}
		}

		private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
		{
			Close();
		}

		private void toolbarUserControl1_HelpButtonClick(object obj, EventArgs e)
		{
		}

		/// <summary>
		/// With nothing pending, the mode is reset to None before the exit check; otherwise the
		/// Edit mode stays for the toolbar's exit handling. Closing is cancelled unless AllowExit
		/// is true after RaiseExitEvent.
		/// </summary>
		private void CreatePLUGoodsListForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_saved)
			{
				toolbar1.Mode = ToolbarMode.None;
			}
			if (!toolbar1.AllowExit)
			{
				toolbar1.RaiseExitEvent(e.CloseReason);
			}
			e.Cancel = (!toolbar1.AllowExit);
		}

		private void gridEXAllGoods_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			// Double-clicking goes through btnAddGood, so it follows the same add rules.
			btnAddGood.PerformClick();
		}

		private void cmbSclaeNumbers_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_bRaiseEvent)
			{
				return;
			}
			if (cmbSclaeNumbers.SelectedItem as DataRowView != null)
			{
				DataRow row = (cmbSclaeNumbers.SelectedItem as DataRowView).Row;
				// Each field is filled only when its column exists; otherwise it keeps its old
				// text. A DBNull cell is not null and its ToString gives an empty string, so the
				// field is blanked.
				if (row.Table.Columns["IPs"] != null)
				{
					object oIP = row["IPs"];
					if (oIP != null)
					{
						txtIP.Text = oIP.ToString();
					}
				}
				if (row.Table.Columns["ScaleName"] != null)
				{
					object oScaleName = row["ScaleName"];
					if (oScaleName != null)
					{
						txtScaleName.Text = oScaleName.ToString();
					}
				}
			}
		}

		private void rdoPage1_CheckedChanged(object sender, EventArgs e)
		{
			RefreshGrid();
		}

		private void rdoPage2_CheckedChanged(object sender, EventArgs e)
		{
			RefreshGrid();
		}

		private void rdoPage3_CheckedChanged(object sender, EventArgs e)
		{
			RefreshGrid();
		}

		private void rdoMore_CheckedChanged(object sender, EventArgs e)
		{
			RefreshGrid();
		}

		/// <summary>
		/// Swaps the current good with the nearest good whose Row is lower. Example: current Row 5
		/// with Rows 1, 2 and 3 present: i=4 finds nothing, i=3 matches, that row becomes 4 and the
		/// current row becomes 3. Row 1 or a Row that fails to parse (0) skips the loop. Errors are
		/// swallowed.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			try
			{
				if (gridEXSelectedGoods.MainGridEX.CurrentRow != null)
				{
					int rowNum;
					int.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["Row"].Value.ToString(), out rowNum);
					Guid goodID;
					Guid.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["GoodID"].Value.ToString(), out goodID);
					for (int i = rowNum - 1; i > 0; i--)
					{
						DataRow[] drUp = _dtGoods.Select("Row = " + i.ToString());
						if (drUp.Length > 0)
						{
							drUp[0]["Row"] = i + 1;
							DataRow[] drDown = _dtGoods.Select("GoodID = '" + goodID.ToString() + "'");
							drDown[0]["Row"] = i;
							break;
						}
					}
					RefreshGrid();
				}
			}
			catch (Exception)
			{

			}
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			try
			{
				if (gridEXSelectedGoods.MainGridEX.CurrentRow != null)
				{
					int rowNum;
					int.TryParse(gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["Row"].Value.ToString(), out rowNum);
				}
			}
			catch (Exception)
			{

			}
		}
		#region Load Goods

		private void LoadGoods()
		{
			_dtGoods = null;
			// The trimmed display text of the scale combo is the key for the stored list. The
			// previous table is replaced whole.
			_dtGoods = CreateLSGPLUGoodsListClass.GetAllGoods(cmbSclaeNumbers.Text.Trim());
		}

		#endregion

		#region AddGood
		/// <summary>
		/// Appends a good with Row = highest Row + 1. Returns false only when the good is already listed
		/// and the user answers No, which callers treat as stop. Answering Yes skips it and returns
		/// true. A null table adds nothing and returns true.
		/// </summary>
		private bool AddGood(Good g)
		{
			if (_dtGoods != null)
			{
				if (g != null && g.GoodID != Guid.Empty)
				{
					// Duplicates are found by GoodID only.
					DataRow[] selectedRows = _dtGoods.Select("GoodID = '" + g.GoodID.ToString() + "'");
					if (selectedRows.Length != 0)
					{
						if (MyMessageBox.Show("این کالا (" + g.GoodName + ") قبلا اضافه شده، ادامه میدهید؟", "LSG", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Stop) == DialogResult.Yes)
						{
							return true;
						}
						else
						{
							return false;
						}
					}
					else
					{
						DataRow dr = _dtGoods.NewRow();
						int maxRow = 0;
						// Row values that do not parse, such as DBNull, are skipped. Rows 2 and 7
						// give a new Row of 8.
						foreach (DataRow existing in _dtGoods.Rows)
						{
							int existingRow;
							if (int.TryParse(existing["Row"].ToString(), out existingRow) && existingRow > maxRow)
								maxRow = existingRow;
						}
						dr["Row"] = maxRow + 1;
						dr["GoodID"] = g.GoodID;
						// g.Group is dereferenced, so the good must have a group loaded.
						dr["GroupName"] = g.Group.GroupName;
						dr["GoodCode"] = g.GoodCode;
						dr["GoodName"] = g.GoodName;
						_dtGoods.Rows.Add(dr);
						RefreshGrid();
					}
					// Only reached for a newly added row, because both duplicate branches return
					// earlier.
					toolbar1.Mode = ToolbarMode.Edit;
                    toolbar1.EditButtonEnabled = false;
                    _saved = false;
				}
			}
			return true;
		}

		#endregion

		#region Refresh Grid
		private void RefreshGrid()
		{                        
			gridEXSelectedGoods.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
			gridEXSelectedGoods.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
			// Binds the working list. The column setup below runs only while the grid has no set
			// layout.
			gridEXSelectedGoods.SetDataSource(_dtGoods, true);
			if (!gridEXSelectedGoods.LayoutIsSet && gridEXSelectedGoods.MainGridEX.RootTable != null)
			{
				// Every column is hidden first, so only group, code and name stay visible and the
				// ID and Row columns remain hidden.
				foreach (GridEXColumn c in gridEXSelectedGoods.MainGridEX.RootTable.Columns)
				{
					c.Visible = false;
				}
				if (gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()] != null)
				{
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Caption = "گروه";
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Visible = true;
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Position = 1;
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Group.Fields.GroupName.ToString()].Width = 200;
				}
				if (gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()] != null)
				{
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Caption = "کد کالا";
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Visible = true;
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Position = 2;
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodCode.ToString()].Width = 500;
				}
				if (gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
				{
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Visible = true;
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 3;
					gridEXSelectedGoods.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Width = 500;
				}
				gridEXSelectedGoods.MainGridEX.ColumnAutoResize = true;
				// Sorting by Row makes the display follow Row order, not the order rows sit in the
				// table.
				gridEXSelectedGoods.MainGridEX.RootTable.SortKeys.Add(gridEXSelectedGoods.MainGridEX.RootTable.Columns["Row"]);
			}
		}

		#endregion

		#region Save

		/// <summary>
		/// Returns false without a message when the scale has no info, and with a message when
		/// connecting or sending fails. The progress form is closed in finally on every path.
		/// </summary>
		private bool Save(int scaleNumber)
		{
			try
			{
				#region Check Connect To Scale
				ValvoToUtilityClass.ShowProgressBarForm("ارسال کالاها...");
				DataTable dtScale = LSGClass.GetScaleInfo(scaleNumber);
				if (dtScale == null || dtScale.Rows.Count == 0)
				{
					return false;
				}
				int scaleID;
				// scaleID keys the stored rows, and isOnline is passed to ConnectToScale.
				int.TryParse(dtScale.Rows[0]["ID"].ToString(), out scaleID);
				string ip = dtScale.Rows[0]["IPs"].ToString();
				bool isOnline = false;
				bool.TryParse(dtScale.Rows[0]["isOnline"].ToString(), out isOnline);
				// A new connection is made only when no connected scale has this IP. The loop below
				// sends only to the connected scale whose IP equals ip.
				bool isConnected = false;
				foreach (CyveVel.ScaleConnector connected in LSGClass.Scales)
				{
					if (connected.IP.ToString() == ip)
					{
						isConnected = true;
					}
				}
				if (!isConnected)
				{
					if (!LSGClass.ConnectToScale(ip, scaleNumber, txtScaleName.Text, isOnline))
					{
						ValvoToUtilityClass.CloseProgressBarForm();
						MyMessageBox.Show("ترازو متصل نیست", "LSG", MyMessageBoxIcon.Exclamation);
						return false;
					}
				}
				// This runs after the connection check, so the stored list is kept when the
				// scale cannot be connected.
				CreateLSGPLUGoodsListClass.DeleteAll(scaleID);
				#endregion
				ValvoToUtilityClass.CloseProgressBarForm();
                ValvoToUtilityClass.ShowProgressBarForm("ارسال کالاها...");
				foreach (CyveVel.ScaleConnector sc in LSGClass.Scales)
				{
                    if (sc.IP.ToString() == ip)
					{
						List<CyveVel.KeyItem> moDetails = new List<CyveVel.KeyItem>();
						CyveVel.KeyItem kiDetail = new CyveVel.KeyItem();
						// A single ClearAll item with PluNo 0 is sent alone. The one-second sleep
						// separates it from the writes that follow.
						kiDetail.SendType = CyveVel.SendType.ClearAll;
						kiDetail.PluNo = 0;
						moDetails.Add(kiDetail);
						sc.SendKeys(moDetails);
						System.Threading.Thread.Sleep(1000);
						moDetails = new List<CyveVel.KeyItem>();
						for (int i = 0; i < _dtGoods.Rows.Count; i++)
						{
							Good good = Good.Load((Guid)_dtGoods.Rows[i]["GoodID"]);
							if (good != null)
							{
								int row;
								int.TryParse(_dtGoods.Rows[i]["Row"].ToString(), out row);
								// A failed insert shows its message, but the good is still sent to
								// the scale.
								MethodReturn mr = CreateLSGPLUGoodsListClass.Insert(row, good.GoodID, scaleID, 1);
								if (!mr.WorkProperly)
								{
									MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
								}
								#region Row Exist

								kiDetail = new CyveVel.KeyItem();
								kiDetail.IndexBarcode = good.GoodCode;
								kiDetail.PluName = good.GoodName;
								int plu;
								// The PLU number comes from GoodCode. "0123" gives 123 and
								// ItemCode "123", while a non-numeric code gives 0.
								int.TryParse(good.GoodCode, out plu);
								kiDetail.PluNo = plu;
								kiDetail.ItemCode = plu.ToString();
								if (rdoDefaultUnit.Checked)
								{
									// Compares the good's main-unit value with KiloClassID,
									// ignoring case through ToUpper.
									if (good.Properties[BaseObjects.GoodMainUnitPropertyID].Value.ToString().ToUpper() == BaseObjects.KiloClassID.ToString().ToUpper())
									{
										kiDetail.PluUnit = CyveVel.PluUnitType.Kilo;
									}
									else
									{
										kiDetail.PluUnit = CyveVel.PluUnitType.Quantity;
									}
								}
								else if (rdoKiloUnit.Checked)
								{
									kiDetail.PluUnit = CyveVel.PluUnitType.Kilo;
								}
								else
								{
									kiDetail.PluUnit = CyveVel.PluUnitType.Quantity;
								}

								kiDetail.SendType = CyveVel.SendType.Write;
								kiDetail.Text1 = good.Group.GroupName;
                                int unitPrice = 0;
                                Guid salePricePropID;
                                // Uses the price property chosen in the combo and falls back to
                                // GoodUnitPricePropertyID when none is chosen or the value is not
                                // a Guid. A price such as "12.5" fails int.TryParse and is sent as
                                // 0.
                                Guid.TryParse(Convert.ToString(cmbSalePrices.SelectedValue), out salePricePropID);
                                if (salePricePropID == Guid.Empty)
                                    salePricePropID = BaseObjects.GoodUnitPricePropertyID;
                                if (good.Properties[salePricePropID].Value != null)
									int.TryParse(good.Properties[salePricePropID].Value.ToString(), out unitPrice);
								kiDetail.UnitPrice = unitPrice;
								moDetails.Add(kiDetail);
								#endregion
							}
						}
						// All writes go in one SendKeys call, and 0 means success. The result text
						// is shown either way.
						int iErrorNum = sc.SendKeys(moDetails);
						MyMessageBox.Show(CyveVel.ErrorStrings.GetError(iErrorNum), "", MyMessageBoxIcon.Information);
						if (iErrorNum != 0)
							return false;
					}
				}
				// Also reached when no connected scale matches ip, and in that case nothing is
				// sent.
				_saved = true;
				return true;
			}
			catch (Exception exx)
			{
                // Any exception marks the list unsaved and reports the message.
                ValvoToUtilityClass.CloseProgressBarForm();
				MyMessageBox.Show(exx.Message, "خطا", MyMessageBoxIcon.Error);
				_saved = false;
				return false;
			}
			finally
			{
                ValvoToUtilityClass.CloseProgressBarForm();
			}
		}
		#endregion

    }
}
