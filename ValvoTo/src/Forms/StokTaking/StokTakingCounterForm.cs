/*
 * Shows one stock-taking document as a grid of goods, where each row holds book stock in Count and
 * up to three counted quantities, and keeps per-row surplus (More), shortage (Less) and their
 * values at the buy average. The constructor copies the supplied goods into _dtCounter, sets the
 * round or loads a stored document, then RefreshGrid computes the differences and binds the grid.
 * A document with no stored level rows is saved at once. Cell edits update _dtCounter and the
 * filtered copy in _dtJustShowNotZiro, and RecordUpdated then drops rows whose difference became
 * zero from that copy. Save writes the current round and every row of _dtCounter, and is reached
 * from the save button, the auto-save timer, the close prompt and the constructor; one form
 * instance is kept in a static field that Constructor sets and OnClosed clears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.StokTaking;
using ValvoTo.Classes.Store;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.Properties;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.StokTaking
{
	/// <summary>
	/// Counting screen for one stock-taking document, with counts entered in up to three rounds
	/// against the book stock in Count.
	/// </summary>
	public class StokTakingCounterForm : ForInheritForm
	{
		/// <summary>
		/// New starts counting at Level1, Edit loads the stored document and its level rows, and
		/// None does neither.
		/// </summary>
		public enum StokTakingMode
		{
			None,
			New,
			Edit
		}

		/// <summary>
		/// Shared by every caller of Constructor. It holds the open form until OnClosed clears it.
		/// </summary>
		private static StokTakingCounterForm _stokTakingCounterFormInstance;

		/// <summary>
		/// Read only in the constructor, to choose between starting a new count and loading a
		/// stored one.
		/// </summary>
		private readonly StokTakingMode _stokTakingMode;

		/// <summary>
		/// Document key used by the level-row check, LoadOpenDoc, Save and the finish form. An
		/// empty value shows an error, but the constructor still binds the grid and runs the
		/// level-row check.
		/// </summary>
		private readonly Guid _stokeTakingID;

		/// <summary>
		/// Starts as the constructor argument. In Edit mode LoadOpenDoc replaces it with the store
		/// of the saved document, and it is passed on to the finish form.
		/// </summary>
		private Guid _storeID;

		/// <summary>
		/// The full table behind the grid, one row per good. CreateTable builds it from the
		/// supplied goods and LoadOpenDoc may replace it; Save, the finish form and the total read
		/// it whichever view the grid shows.
		/// </summary>
		private DataTable _dtCounter;

		/// <summary>
		/// Decides which Level column is selectable, compared with Count, summed into the total and
		/// stored as the document's CurrentLevel. Level0 is handled like Level1 everywhere it is
		/// switched on.
		/// </summary>
		private StokTakingLevelClass.Level _currentLevel;

		/// <summary>
		/// Row of the filtered table to remove once the current record update completes.
		/// </summary>
		private DataRow _deleterow;

		/// <summary>
		/// Starts as a table with no columns or rows, so the mirroring in CellUpdated and the
		/// removal in RecordUpdated do nothing until the filter is first switched on. Each check of
		/// the box rebuilds it from _dtCounter.
		/// </summary>
		private DataTable _dtJustShowNotZiro = new DataTable();

		/// <summary>
		/// False while the grid is being rebound, to stop SelectionChanged from loading a good for
		/// each row.
		/// </summary>
		private bool _bRaiseEvent = true;

		/// <summary>
		/// Becomes true only in btnFinish_Click, when the finish form reports the document closed,
		/// and nothing sets it back.
		/// </summary>
		private bool _docIsClosed;

		/// <summary>
		/// An empty value means no online device is attached to this count.
		/// </summary>
		private string _onlineDeviceNumber = string.Empty;

		private CheckBox chkJustNotZero;

		private MyJanusButtonUserControl btnSelectColumns;
		private IContainer components;

		private Label label1;

		private Panel panel1;

		private Label label2;

		private Label label4;

		private Label label3;

		private Label lblUserRegisterName;

		private Label lblUserCounterName;

		private Label lblGroupName;

		private Label lblStoreName;

		private Panel pnlBottom;

		/// <summary>
		/// Bound either to _dtCounter or to the filtered copy. Its cell, record and selection
		/// events carry every count edit made on this screen.
		/// </summary>
		private GridEX gridEX1;

		private Label label9;

		private MyJanusButtonUserControl btnFinish;

		private MyJanusButtonUserControl btnStartNextLevelLevel;

		private MyJanusButtonUserControl btnSave;

		private TableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Filled by SelectionChanged with the selected good's group path, and left empty for any
		/// other row.
		/// </summary>
		private System.Windows.Forms.Label lblGroupTree;

		private System.Windows.Forms.Label label6;

		/// <summary>
		/// Checked in Load. Its handler turns the timer and the interval box on or off together.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAutoSave;

        private System.Windows.Forms.Label label7;

        /// <summary>
        /// Auto-save interval in minutes, limited by the designer to 5 through 120 with 10 as the
        /// start value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudSaveTime;
        /// <summary>
        /// Fires every nudSaveTime minutes while auto-save is checked. Each tick saves with the
        /// popup.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Shows the value of counted goods for the current round, as written by CalculateTotalBuy.
        /// </summary>
        private Label lblTotalBuy;
        private Label label5;
        #region Form Methods


        /// <summary>
        /// storeName, groupName, counterUser and registerUser only fill labels. In Edit mode
        /// LoadOpenDoc may overwrite them from the stored document.
        /// </summary>
        public StokTakingCounterForm(string storeName, string groupName, string counterUser, string registerUser, Guid stokeTakingID, StokTakingMode stokTakingMode, DataTable allGoods, Guid storeID, string onlineDeviceNumber)
		{
			// Must come first, because the labels and the grid columns that ChangeLevel touches do
			// not exist before it.
			InitializeComponent();

            _onlineDeviceNumber = onlineDeviceNumber;

            // Built before the mode is read, so in Edit mode this table made from allGoods is
            // later replaced by the stored rows from LoadOpenDoc.
            CreateTable(allGoods);
			
			lblStoreName.Text = storeName;

			lblGroupName.Text = groupName;

			lblUserCounterName.Text = counterUser;

			lblUserRegisterName.Text = registerUser;

			_stokeTakingID = stokeTakingID;

			_stokTakingMode = stokTakingMode;

            _storeID = storeID;

            if (_stokeTakingID == Guid.Empty)
				MyMessageBox.Show("شناسه سند انبار گردانی صحیح نیست", "خطا", MyMessageBoxIcon.Error);
			else
			{
				// None matches neither branch, so the level keeps its default value and no saved
				// document is loaded.
				switch (_stokTakingMode)
				{
					case StokTakingMode.New:
						// A new document starts at the first round, with only the Level1 column
						// selectable.
						ChangeLevel(StokTakingLevelClass.Level.Level1);
						break;
					case StokTakingMode.Edit:
						// May replace the labels, the store, the level and the whole table.
						LoadOpenDoc();
						break;
				}
			}

			// Runs after the level is set, so the first surplus and shortage values use the
			// current round's column.
			RefreshGrid();


            // The document ID is sent as a parameter. SqlDataAdapter.Fill opens the closed
            // connection and closes it again after filling.
            SqlConnection sc = new SqlConnection(DataBaseClass.ConnectionString);
            DataTable dtExists = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter("SELECT COUNT(*) FROM tblStokTakingLevel WHERE [" + StokTakingLevelClass.Fields.StokTakingID + "] = @StokTakingID", sc);
            da.SelectCommand.Parameters.AddWithValue("@StokTakingID", _stokeTakingID);
            da.Fill(dtExists);
            long nExists;
            // COUNT(*) always returns a single row, so Rows[0][0] exists whenever the query
            // succeeds.
            long.TryParse(dtExists.Rows[0][0].ToString(), out nExists);
            // A document with no level rows yet gets them saved at once, in the background mode
            // and without the popup. If the count cannot be parsed it reads as 0 and also triggers
            // a save.
            if (nExists == 0)
            {
                Save(false, true);
            }
		}

		public static StokTakingCounterForm Constructor(string storeName, string groupName, string counterUser, string registerUser,Guid stokeTakingID, StokTakingMode stokTakingMode, DataTable allGoods, Guid storeID, string onlineDeviceNumber)
		{
			// Only one counter form exists at a time. A second call activates the open form and
			// ignores the new arguments.
			if (_stokTakingCounterFormInstance == null)
			{
				_stokTakingCounterFormInstance = new StokTakingCounterForm(storeName, groupName, counterUser, registerUser, stokeTakingID, stokTakingMode, allGoods, storeID, onlineDeviceNumber);
			}
			else
			{
				_stokTakingCounterFormInstance.Activate();
			}
			// Callers receive either the new form or the one already open, and show it themselves.
			return _stokTakingCounterFormInstance;
		}

		private void StokTakingCounterForm_Load(object sender, EventArgs e)
		{
			try
			{
				// Any failure while setting up columns, the total or auto-save is swallowed, so
				// the form still opens.
				SetColumnsVisibility();
                // The constructor binds the data before Load runs, so the total can be computed
                // here.
                CalculateTotalBuy();
                // The designer leaves auto-save unchecked. Checking it here raises CheckedChanged,
                // which enables the timer and the interval box.
                chkAutoSave.Checked = true;
            }
			catch
			{
			}
		}

		/// <summary>
		/// Disposes the form held in the static field, which is this form when Constructor made it,
		/// before the field is cleared.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
            if (_stokTakingCounterFormInstance != null)
				_stokTakingCounterFormInstance.Dispose(true);

			// Cleared so the next Constructor call builds a new form.
			_stokTakingCounterFormInstance = null;

			base.OnClosed(e);
		}

		/// <summary>
		/// timer1 is created inside components, so disposing components also stops and frees the
		/// auto-save timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region Control Methods

		/// <summary>
		/// Manual save. It shows the success popup.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
            Save(true, false);
		}

		private void btnStartNextLevelLevel_Click(object sender, EventArgs e)
        {
            // Holds the ordinal word for the next round, used in both the question and its title.
            string strMessage = string.Empty;

            if (_currentLevel == StokTakingLevelClass.Level.Level1)
                strMessage = "دوم";

            if (_currentLevel == StokTakingLevelClass.Level.Level2)
                strMessage = "سوم";

            // The default answer is No (Button2). This button is disabled at Level3 and Finish, so
            // only Level1 and Level2 reach this point.
            if (MyMessageBox.Show("آیا از رفتن به مرحله " + strMessage + " اطمینان دارید؟", "شروع مرحله " + strMessage, MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
				return;

			// Returns after moving to Level2, so the Level2 check below cannot carry the same
			// click on to Level3.
			if (_currentLevel == StokTakingLevelClass.Level.Level1)
			{
				ChangeLevel(StokTakingLevelClass.Level.Level2);
				return;
			}

			// ChangeLevel only switches the selectable column and the button text. More, Less and
			// their prices keep the values computed for the previous round until a cell is edited.
			if (_currentLevel == StokTakingLevelClass.Level.Level2)
				ChangeLevel(StokTakingLevelClass.Level.Level3);
		}

		private void btnFinish_Click(object sender, EventArgs e)
		{
			// The finish form gets the current round and the full table, not the filtered view.
			FinishStokTakingForm finishStokTakingForm = new FinishStokTakingForm(_stokeTakingID, _storeID, _currentLevel, _dtCounter);

		    // The finish form can already be disposed by the time it returns. The dialog is then
		    // skipped, but DocIsClose is still read below.
		    if (!finishStokTakingForm.IsDisposed)
		        finishStokTakingForm.ShowDialog();

		    if (finishStokTakingForm.DocIsClose)
            {
                // Set before anything else so FormClosing no longer asks to save a closed
                // document.
                _docIsClosed = true;

                ChangeLevel(StokTakingLevelClass.Level.Finish);

                // An empty device number means no online device is attached, so there are no
                // online goods to delete.
                if (_onlineDeviceNumber != string.Empty)
                    StokTakingClass.DeleteOnlineGoods(_onlineDeviceNumber);
            }

		    // Disposed whether or not the document was closed.
		    finishStokTakingForm.Dispose();
		}

		private void gridEX1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// CurrentColumn can be null when no cell is focused, and then the digit filter below
			// applies.
			if (gridEX1.CurrentColumn != null)
			{
				if (gridEX1.CurrentColumn.Key == StokTakingLevelClass.Fields.GoodName.ToString() || gridEX1.CurrentColumn.Key == StokTakingLevelClass.Fields.Code1.ToString() || gridEX1.CurrentColumn.Key == StokTakingLevelClass.Fields.Code2.ToString())
					return;
			}

			// Outside the name and code columns, only digits, '.' and backspace (8) are accepted,
			// so a minus sign cannot be typed into a count.
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 8)
			{
				e.Handled = true;
			}
		}

		private void StokTakingCounterForm_Resize(object sender, EventArgs e)
		{
			SetColumnSize();
		}

		private void StokTakingCounterForm_Activated(object sender, EventArgs e)
		{
			SetColumnSize();
		}

		/// <summary>
		/// Recomputes a good's difference in both tables after an edit in a Level column. The grid
		/// edits whichever table is bound, so the same GoodID is looked up in each table.
		/// </summary>
		private void gridEX1_CellUpdated(object sender, ColumnActionEventArgs e)
		{
			try
			{
				// Book stock and good name are read-only on this screen. The edit is cancelled and
				// the grid refetched so the cell shows the stored value again.
				if (e.Column.Key == StokTakingLevelClass.Fields.Count.ToString() || e.Column.Key == StokTakingLevelClass.Fields.GoodName.ToString())
				{
					gridEX1.CurrentRow.CancelEdit();

					gridEX1.Refetch();

					return;
				}

				// Cleared on every cell update, so RecordUpdated only removes a row marked by the
				// latest edit.
				_deleterow = null;

				// Only the Level columns are processed here. Any other editable column keeps the
				// value as typed.
				if ((gridEX1.CurrentRow != null && e.Column.Key == StokTakingLevelClass.Fields.Level1.ToString()) || e.Column.Key == StokTakingLevelClass.Fields.Level2.ToString() || e.Column.Key == StokTakingLevelClass.Fields.Level3.ToString())
				{
					decimal newCount;
					// An empty or unparseable cell reads as 0, so clearing a count shows the whole
					// book stock as a shortage.
					decimal.TryParse(gridEX1.CurrentRow.Cells[e.Column].Value.ToString(), out newCount);

					decimal count;
					decimal.TryParse(gridEX1.CurrentRow.Cells[StokTakingLevelClass.Fields.Count.ToString()].Value.ToString(), out count);

					// A GoodID that is not a Guid throws here and ends in the catch below, before
					// either table is changed.
					Guid goodID = (Guid)gridEX1.CurrentRow.Cells[StokTakingLevelClass.Fields.GoodID.ToString()].Value;


					// Looks up the good by its Guid text in _dtCounter. When the grid is bound to
					// _dtCounter, this is the same row being edited.
					var result = _dtCounter.Select(StokTakingLevelClass.Fields.GoodID.ToString() + " = '" + goodID + "'");
					if (result.Length > 0)
					{
						// Level0 shares the Level1 column. The count always goes into the column
						// of the current round, whichever column raised the event.
						switch (_currentLevel)
						{
							case StokTakingLevelClass.Level.Level0:
							case StokTakingLevelClass.Level.Level1:
								result[0][StokTakingLevelClass.Fields.Level1.ToString()] = newCount;
								break;
							case StokTakingLevelClass.Level.Level2:
								result[0][StokTakingLevelClass.Fields.Level2.ToString()] = newCount;
								break;
							case StokTakingLevelClass.Level.Level3:
								result[0][StokTakingLevelClass.Fields.Level3.ToString()] = newCount;
								break;
						}

						// A negative book stock is treated as zero. Stock -4 with 3 counted gives
						// sub -3, a surplus of 3 rather than 7.
						if (count < 0)
							count = 0;
						// Difference is book stock minus counted quantity. Example: stock 10,
						// counted 7 gives sub 3, so Less 3 and LessPrice 3 * BuyAvrage (6000 at
						// 2000). Counted 12 gives sub -2, so More 2 and MorePrice 4000.
						decimal sub = count - newCount;

						// All four result columns are zeroed first, so a row that moves from
						// surplus to shortage (or to no difference) keeps no stale values.
						result[0][StokTakingLevelClass.Fields.More.ToString()] = 0;
						result[0][StokTakingLevelClass.Fields.Less.ToString()] = 0;
						result[0][StokTakingLevelClass.Fields.MorePrice.ToString()] = 0;
						result[0][StokTakingLevelClass.Fields.LessPrice.ToString()] = 0;
						long buyAvrage;
						// A missing or unparseable buy average reads as 0, so More or Less is set
						// but both prices stay 0.
						long.TryParse(result[0][StokTakingLevelClass.Fields.BuyAvrage.ToString()].ToString(), out buyAvrage);

						// A negative difference means more was counted than is on the books.
						if (sub < 0)
						{
							result[0][StokTakingLevelClass.Fields.More.ToString()] = Math.Abs(sub);
							result[0][StokTakingLevelClass.Fields.MorePrice.ToString()] = Math.Abs(sub) * buyAvrage;
						}
							
						if (sub > 0)
						{
							result[0][StokTakingLevelClass.Fields.Less.ToString()] = sub;
							result[0][StokTakingLevelClass.Fields.LessPrice.ToString()] = sub * buyAvrage;
						}
					}
					

					// The filtered table is a separate copy made with DataTable.Copy, so an edit
					// made through either view must be written into both tables. Otherwise the
					// other view would show old counts.
					if (_dtJustShowNotZiro != null && _dtJustShowNotZiro.Rows.Count > 0)
					{
						var result1 = _dtJustShowNotZiro.Select(StokTakingLevelClass.Fields.GoodID.ToString() + " = '" + goodID + "'");
						if (result1.Length > 0)
						{
							switch (_currentLevel)
							{
								case StokTakingLevelClass.Level.Level0:
								case StokTakingLevelClass.Level.Level1:
									result1[0][StokTakingLevelClass.Fields.Level1.ToString()] = newCount;
									break;
								case StokTakingLevelClass.Level.Level2:
									result1[0][StokTakingLevelClass.Fields.Level2.ToString()] = newCount;
									break;
								case StokTakingLevelClass.Level.Level3:
									result1[0][StokTakingLevelClass.Fields.Level3.ToString()] = newCount;
									break;
							}

							if (count < 0)
								count = 0;
							// Same rule as above: stock 10 and counted 10 give sub 0, so the row
							// is marked for removal and all four result columns stay 0.
							decimal sub = count - newCount;

							// A row whose difference becomes zero no longer belongs in the
							// filtered view. It is only marked here and removed in RecordUpdated,
							// once the grid has committed the edit on that row.
							if (sub == 0)
								_deleterow = result1[0];

							result1[0][StokTakingLevelClass.Fields.More.ToString()] = 0;
							result1[0][StokTakingLevelClass.Fields.Less.ToString()] = 0;
							result1[0][StokTakingLevelClass.Fields.MorePrice.ToString()] = 0;
							result1[0][StokTakingLevelClass.Fields.LessPrice.ToString()] = 0;
							long buyAvrage;
							long.TryParse(result1[0][StokTakingLevelClass.Fields.BuyAvrage.ToString()].ToString(), out buyAvrage);

							if (sub < 0)
							{
								result1[0][StokTakingLevelClass.Fields.More.ToString()] = Math.Abs(sub);
								result1[0][StokTakingLevelClass.Fields.MorePrice.ToString()] = Math.Abs(sub) * buyAvrage;
							}
							
							if (sub > 0)
							{
								result1[0][StokTakingLevelClass.Fields.Less.ToString()] = sub;
								result1[0][StokTakingLevelClass.Fields.LessPrice.ToString()] = sub * buyAvrage;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged. Values written before it stay in the tables.
				LogExceptions.LogThis("StokTakingCounterForm", "CellUpdated", ex, true);
			}
		}

		private void gridEX1_RecordUpdated(object sender, EventArgs e)
		{
			// Deferred removal of the row marked in CellUpdated, done after the grid has finished
			// the record.
			if (_deleterow != null && _dtJustShowNotZiro != null && _dtJustShowNotZiro.Rows.Count > 0)
				_dtJustShowNotZiro.Rows.Remove(_deleterow);
		}

		/// <summary>
		/// Shows the group path of the selected good below the grid.
		/// </summary>
		private void gridEX1_SelectionChanged(object sender, EventArgs e)
		{
			// Cleared before the event check, so the label never shows the previous good while
			// events are suppressed.
			lblGroupTree.Text = string.Empty;

			if (!_bRaiseEvent)
				return;

			// The group path is shown only for data rows whose GoodID cell holds a Guid. Group,
			// header and new rows leave the label empty.
			if (gridEX1.CurrentRow != null)
			{
				if (gridEX1.CurrentRow.RowType == RowType.Record)
				{
					if (gridEX1.RootTable != null)
					{
						if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.GoodID.ToString()] != null)
						{
							if (gridEX1.CurrentRow.Cells[StokTakingLevelClass.Fields.GoodID.ToString()].Value is Guid)
							{
								// Loads the good each time the selection changes, which is why
								// every rebind turns _bRaiseEvent off.
								Good good = Good.Load((Guid)gridEX1.CurrentRow.Cells[StokTakingLevelClass.Fields.GoodID.ToString()].Value);

								lblGroupTree.Text = Group.GetTree(good.Group, true);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Switches the grid between the full table and a filtered copy that holds only rows with a
		/// surplus or a shortage.
		/// </summary>
		private void chkJustNotZero_CheckedChanged(object sender, EventArgs e)
		{
			if (chkJustNotZero.Checked)
			{
				// Copy duplicates the schema and the rows, so the rows of the filtered view are
				// separate objects from those of _dtCounter.
				_dtJustShowNotZiro = _dtCounter.Copy();

				// Runs backwards so RemoveAt on the copy does not shift rows that are still to be
				// checked. Index i still matches the same row in _dtCounter, because only rows
				// above i have been removed.
				for (int i = _dtJustShowNotZiro.Rows.Count - 1; i >= 0; i--)
				{
					decimal more;
					decimal.TryParse(_dtCounter.Rows[i][StokTakingLevelClass.Fields.More.ToString()].ToString(), out more);

					decimal less;
					decimal.TryParse(_dtCounter.Rows[i][StokTakingLevelClass.Fields.Less.ToString()].ToString(), out less);

					// Rows with neither surplus nor shortage are dropped. The result depends on
					// More and Less as last computed.
					if (more == 0 && less == 0)
						_dtJustShowNotZiro.Rows.RemoveAt(i);
				}

				// Events are suppressed during rebinding so SelectionChanged does not load a good
				// for each row. Setting DataSource to null first forces a full rebind.
				_bRaiseEvent = false;
				gridEX1.DataSource = null;
				gridEX1.DataSource = _dtJustShowNotZiro;
				_bRaiseEvent = true;
				return;
			}

			// The filtered copy is kept after unchecking, and CellUpdated still mirrors edits into
			// it.
			_bRaiseEvent = false;
			gridEX1.DataSource = null;
			gridEX1.DataSource = _dtCounter;
			_bRaiseEvent = true;
		}

        private void chkAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            nudSaveTime.Enabled = chkAutoSave.Checked;
            timer1.Enabled = chkAutoSave.Checked;
            // Minutes to milliseconds. The range 5..120 gives 300000..7200000 ms; the default 10
            // gives 600000. The interval is set even when auto-save is being turned off.
            timer1.Interval = (int)nudSaveTime.Value * 60 * 1000;
        }

        private void nudSaveTime_ValueChanged(object sender, EventArgs e)
        {
            // Stop and Start restart the countdown from the new interval. The designer sets Value
            // before attaching this handler, so the initial value does not start the timer.
            timer1.Interval = (int)nudSaveTime.Value * 60 * 1000;
            timer1.Stop();
            timer1.Start();
        }

        /// <summary>
        /// Auto-save also shows the popup, so each tick ends in the popup or in an error message.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Save(true, true);
        }

		/// <summary>
		/// e.Cancel is never set, so the form closes whether the user answers No or the save fails.
		/// </summary>
		private void StokTakingCounterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The default answer is Yes (Button1). The save here runs without the popup.
			if (!_docIsClosed)
				if (MyMessageBox.Show("آیا مایل به ذخیره تغییرات هستید؟", "ذخیره", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question) == DialogResult.Yes)
					Save(false, false);
		}

		private void btnSelectColumns_Click(object sender, EventArgs e)
		{
			// A new dialog is made on each click. On OK, column visibility is read again from the
			// stored settings.
			SelectStockGridColumnForm form = new SelectStockGridColumnForm();

			// Visibility is reapplied only when the column dialog returns OK.
			if (form.ShowDialog() == DialogResult.OK)
				SetColumnsVisibility();
		}

		#endregion

		#region Method

        /// <summary>
        /// Recomputes the total after every cell edit, in any column.
        /// </summary>
        private void gridEX1_CellEdited(object sender, ColumnActionEventArgs e)
        {
            CalculateTotalBuy();
        }


        /// <summary>
        /// Opens the edit dialog for the double-clicked good, then copies the good's new name and
        /// code back into _dtCounter.
        /// </summary>
        private void gridEX1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                if (gridEX1.CurrentRow != null )
                {
                    // The column check here uses the current row's table, while SelectionChanged
                    // checks RootTable.
                    if (gridEX1.CurrentRow.RowType == RowType.Record && gridEX1.CurrentRow.Table.Columns[StokTakingLevelClass.Fields.GoodID.ToString()] != null)
                    {
                        // A GoodID cell that is not a Guid throws and is swallowed by the empty
                        // catch below.
                        Good good = Good.Load((Guid)gridEX1.CurrentRow.Cells[StokTakingLevelClass.Fields.GoodID.ToString()].Value);

                        UpdateGoodForm updateGoodForm = new UpdateGoodForm(good, true);

                        updateGoodForm.ShowDialog();

                        updateGoodForm.Dispose();


                        // Only _dtCounter gets the new name and code. A failure, including a
                        // missing "Code" column, is swallowed.
                        var rowsGridCount = _dtCounter.Select(StokTakingLevelClass.Fields.GoodID.ToString() + " = '" + good.GoodID.ToString() + "'");

                        if (rowsGridCount.Length > 0)
                        {
                            rowsGridCount[0][StokTakingLevelClass.Fields.GoodName.ToString()] = good.GoodName;

                            rowsGridCount[0]["Code"] =
                                good.Properties[BaseObjects.GoodCodePropertyID].Value;
                        }
                    }
                }
            }
            catch { }
        }

		/// <summary>
		/// Reads one visibility flag per column key from the stored settings and applies each flag
		/// to the matching grid column.
		/// </summary>
		private void SetColumnsVisibility()
		{
			// The first row of the first table holds one boolean per column key. Missing or empty
			// settings leave the grid as designed.
			if (Settings.Default.StokeTakingGridColumns == null || Settings.Default.StokeTakingGridColumns.Tables.Count == 0)
				return;

			DataTable dt = Settings.Default.StokeTakingGridColumns.Tables[0];

			if (dt != null)
			{
				if (dt.Rows.Count > 0)
				{
					// visible is not reset between columns. A key missing from the settings table
					// reuses the value read for the previous key, and a value that bool.TryParse
					// cannot read sets it to false. Example: Row "True", no GoodName column and
					// Code1 "x" show Row and GoodName and hide Code1.
					bool visible = true;

					if (dt.Columns[StokTakingLevelClass.Fields.Row.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.Row.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Row.ToString()].Visible = visible;

					if (dt.Columns[StokTakingLevelClass.Fields.GoodName.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.GoodName.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.GoodName.ToString()].Visible = visible;

					if (dt.Columns[StokTakingLevelClass.Fields.Code1.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.Code1.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Code1.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.Code2.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.Code2.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Code2.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.Count.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.Count.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Count.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.Price.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.Price.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Price.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.Level1.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.Level1.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level1.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.Level2.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.Level2.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level2.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.Level3.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.Level3.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level3.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.Less.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.Less.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Less.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.LessPrice.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.LessPrice.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.LessPrice.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.More.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.More.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.More.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.MorePrice.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.MorePrice.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.MorePrice.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.SaleAvrage.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.SaleAvrage.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.SaleAvrage.ToString()].Visible = visible;


					if (dt.Columns[StokTakingLevelClass.Fields.BuyAvrage.ToString()] != null)
						bool.TryParse(dt.Rows[0][StokTakingLevelClass.Fields.BuyAvrage.ToString()].ToString(), out visible);

					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.BuyAvrage.ToString()].Visible = visible;
				}
			}
		}

		/// <summary>
		/// Builds _dtCounter from the caller's goods table and adds the count and result columns
		/// the screen needs.
		/// </summary>
		private void CreateTable(DataTable allGoods)
		{
			if (_dtCounter != null)
				_dtCounter.Dispose();

			// The caller's table is copied, so edits here never change it. A null table gives an
			// empty one that only has the added columns.
			if (allGoods != null)
				_dtCounter = allGoods.Copy();
			else
				_dtCounter = new DataTable();

			// The good columns are added only when the source lacks them, so a caller may supply
			// them with its own types.
			if (_dtCounter.Columns[StokTakingLevelClass.Fields.GoodID.ToString()] == null)
				_dtCounter.Columns.Add(StokTakingLevelClass.Fields.GoodID.ToString(), typeof(Guid));

			if (_dtCounter.Columns[StokTakingLevelClass.Fields.GoodName.ToString()] == null)
				_dtCounter.Columns.Add(StokTakingLevelClass.Fields.GoodName.ToString(), typeof(string));

			if (_dtCounter.Columns[StokTakingLevelClass.Fields.Code1.ToString()] == null)
				_dtCounter.Columns.Add(StokTakingLevelClass.Fields.Code1.ToString(), typeof(string));

			if (_dtCounter.Columns[StokTakingLevelClass.Fields.Code2.ToString()] == null)
				_dtCounter.Columns.Add(StokTakingLevelClass.Fields.Code2.ToString(), typeof(string));

			if (_dtCounter.Columns[StokTakingLevelClass.Fields.Count.ToString()] == null)
				_dtCounter.Columns.Add(StokTakingLevelClass.Fields.Count.ToString(), typeof(string));

			if (_dtCounter.Columns[StokTakingLevelClass.Fields.BuyAvrage.ToString()] == null)
				_dtCounter.Columns.Add(StokTakingLevelClass.Fields.BuyAvrage.ToString(), typeof(long));

            if (_dtCounter.Columns[StokTakingLevelClass.Fields.SaleAvrage.ToString()] == null)
                _dtCounter.Columns.Add(StokTakingLevelClass.Fields.SaleAvrage.ToString(), typeof(long));


            // These columns are always added. DataTable.Columns.Add throws DuplicateNameException
            // if they exist, so allGoods must not already contain Level1..MorePrice.
            _dtCounter.Columns.Add(StokTakingLevelClass.Fields.Level1.ToString(), typeof(string));

			_dtCounter.Columns.Add(StokTakingLevelClass.Fields.Level2.ToString(), typeof(string));

			_dtCounter.Columns.Add(StokTakingLevelClass.Fields.Level3.ToString(), typeof(string));

			_dtCounter.Columns.Add(StokTakingLevelClass.Fields.Less.ToString(), typeof(string));

			_dtCounter.Columns.Add(StokTakingLevelClass.Fields.More.ToString(), typeof(string));

			// Row is an int here but a string in LoadOpenDoc. RefreshGrid writes an int into
			// either one.
			_dtCounter.Columns.Add(StokTakingLevelClass.Fields.Row.ToString(), typeof(int));

			_dtCounter.Columns.Add(StokTakingLevelClass.Fields.LessPrice.ToString(), typeof(long));

			_dtCounter.Columns.Add(StokTakingLevelClass.Fields.MorePrice.ToString(), typeof(long));

			ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref _dtCounter);
		}

		/// <summary>
		/// Loads a saved document: the header labels, the store and the level, then its level rows,
		/// which replace _dtCounter.
		/// </summary>
		private void LoadOpenDoc()
		{
			DataTable dtStoke = StokTakingClass.GetStokTaking(" WHERE [" + StokTakingClass.Fields.StokTakingID.ToString() + "] = '" + _stokeTakingID.ToString() + "'");

			if (dtStoke != null && dtStoke.Rows.Count > 0)
			{
				// Names and store come from the stored document and replace the values passed to
				// the constructor.
				lblStoreName.Text = dtStoke.Rows[0][StoreClass.Fields.StoreName.ToString()].ToString();

				lblGroupName.Text = dtStoke.Rows[0][Group.Fields.GroupName.ToString()].ToString();

				lblUserCounterName.Text = dtStoke.Rows[0][StokTakingClass.Fields.CounterUserName.ToString()].ToString();

				lblUserRegisterName.Text = dtStoke.Rows[0][StokTakingClass.Fields.RegisterUserName.ToString()].ToString();

                // A null or non-Guid StoreID throws here. LoadOpenDoc has no catch, so the
                // exception reaches the constructor's caller.
                _storeID = (Guid)dtStoke.Rows[0][StokTakingClass.Fields.StoreID.ToString()];
				
				int level;

				// A missing or unparseable level reads as 0 and is cast to Level0, which behaves
				// like Level1.
				int.TryParse(dtStoke.Rows[0][StokTakingClass.Fields.CurrentLevel.ToString()].ToString(), out level);

				_currentLevel = (StokTakingLevelClass.Level)level;

				// Runs before the rows are loaded, since it only touches buttons and grid columns.
				// A stored Finish level disables save, advance and finish at once.
				ChangeLevel(_currentLevel);


				DataTable dtStokLevel = StokTakingLevelClass.GetStokTakingLevel(_stokeTakingID);

				if (dtStokLevel != null)
				{
					ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dtStokLevel);

					// The document key is dropped before copying. Less, More, Row and the two
					// price columns are then added again, because they are computed here rather
					// than loaded.
					dtStokLevel.Columns.Remove(StokTakingLevelClass.Fields.StokTakingID.ToString());

					// Every other column the screen reads has to come from the stored level rows,
					// because only the computed columns are added below. The table that
					// CreateTable built is replaced.
					_dtCounter = dtStokLevel.Copy();

					_dtCounter.Columns.Add(StokTakingLevelClass.Fields.Less.ToString(), typeof(string));

					_dtCounter.Columns.Add(StokTakingLevelClass.Fields.More.ToString(), typeof(string));

					_dtCounter.Columns.Add(StokTakingLevelClass.Fields.Row.ToString(), typeof(string));

					_dtCounter.Columns.Add(StokTakingLevelClass.Fields.LessPrice.ToString(), typeof(long));

					_dtCounter.Columns.Add(StokTakingLevelClass.Fields.MorePrice.ToString(), typeof(long));
				}
				else
				{
					// On either failure _dtCounter keeps the table built from allGoods, and the
					// form still opens.
					MyMessageBox.Show("بارگذاری سند انبار گردانی با خطا متوقف شد", "خطا", MyMessageBoxIcon.Error);
				}
			}
			else
			{
				MyMessageBox.Show("بارگذاری سند انبار گردانی با خطا متوقف شد", "خطا", MyMessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Recomputes Row, More, Less and both prices for every row of _dtCounter against the
		/// current round, then binds the grid to _dtCounter.
		/// </summary>
		private void RefreshGrid()
		{
			if (_dtCounter != null)
			{
				for (int i = 0; i < _dtCounter.Rows.Count; i++)
				{
					// Row numbers are 1-based and follow the current table order.
					_dtCounter.Rows[i][StokTakingLevelClass.Fields.Row.ToString()] = (i + 1);

					decimal currentLevelCount = 0;
					// Only the current round's column is compared with book stock. An empty or
					// non-numeric count reads as 0, so the whole book stock shows as a shortage.
					switch (_currentLevel)
					{
						case StokTakingLevelClass.Level.Level0:
						case StokTakingLevelClass.Level.Level1:
							decimal.TryParse(_dtCounter.Rows[i][StokTakingLevelClass.Fields.Level1.ToString()].ToString(), out currentLevelCount);
							break;
						case StokTakingLevelClass.Level.Level2:
							decimal.TryParse(_dtCounter.Rows[i][StokTakingLevelClass.Fields.Level2.ToString()].ToString(), out currentLevelCount);
							break;
						case StokTakingLevelClass.Level.Level3:
							decimal.TryParse(_dtCounter.Rows[i][StokTakingLevelClass.Fields.Level3.ToString()].ToString(), out currentLevelCount);
							break;
					}

					decimal countGood;
					decimal.TryParse(_dtCounter.Rows[i][StokTakingLevelClass.Fields.Count.ToString()].ToString(), out countGood);

					if (countGood < 0)
						countGood = 0;

					// Example at Level2: stock 5 with 8 in Level2 gives sub -3, so More is 3 and
					// MorePrice is 3 * BuyAvrage. Level1 is not read.
					decimal sub = countGood - currentLevelCount;

                    _dtCounter.Rows[i][StokTakingLevelClass.Fields.More.ToString()] = 0;
                    _dtCounter.Rows[i][StokTakingLevelClass.Fields.Less.ToString()] = 0;
                    _dtCounter.Rows[i][StokTakingLevelClass.Fields.MorePrice.ToString()] = 0;
                    _dtCounter.Rows[i][StokTakingLevelClass.Fields.LessPrice.ToString()] = 0;

                    long buyAvrage;
					long.TryParse(_dtCounter.Rows[i][StokTakingLevelClass.Fields.BuyAvrage.ToString()].ToString(), out buyAvrage);

					if (sub < 0)
					{
						_dtCounter.Rows[i][StokTakingLevelClass.Fields.More.ToString()] = Math.Abs(sub);
						_dtCounter.Rows[i][StokTakingLevelClass.Fields.MorePrice.ToString()] = Math.Abs(sub) * buyAvrage;
					}

					if (sub > 0)
					{
						_dtCounter.Rows[i][StokTakingLevelClass.Fields.Less.ToString()] = sub;
						_dtCounter.Rows[i][StokTakingLevelClass.Fields.LessPrice.ToString()] = sub * buyAvrage;
					}
				}
			}


			_bRaiseEvent = false;
			// Binds the full table. The filtered view is only made in
			// chkJustNotZero_CheckedChanged.
			gridEX1.DataSource = _dtCounter;
			_bRaiseEvent = true;
		}

		/// <summary>
		/// Sets the round, the next-round button and which Level column can be selected. It neither
		/// recomputes differences nor saves.
		/// </summary>
		private void ChangeLevel(StokTakingLevelClass.Level level)
		{
			// Stored first, so the next calls to Save and CalculateTotalBuy use the new round.
			_currentLevel = level;

			switch (level)
			{
				case StokTakingLevelClass.Level.Level0:
				case StokTakingLevelClass.Level.Level1:
					btnStartNextLevelLevel.Text = "شروع شمارش مرحله دوم";
					// Only the current round's column can be selected, so earlier rounds cannot be
					// edited once the next round starts.
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level1.ToString()].Selectable = true;
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level2.ToString()].Selectable = false;
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level3.ToString()].Selectable = false;
					break;
				case StokTakingLevelClass.Level.Level2:
					btnStartNextLevelLevel.Text = "شروع شمارش مرحله سوم";
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level1.ToString()].Selectable = false;
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level2.ToString()].Selectable = true;
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level3.ToString()].Selectable = false;
					break;
				case StokTakingLevelClass.Level.Level3:
					btnStartNextLevelLevel.Text = "مرحله آخر";
					// There is no round after Level3, so the next-round button stays disabled from
					// here on.
					btnStartNextLevelLevel.Enabled = false;
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level1.ToString()].Selectable = false;
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level2.ToString()].Selectable = false;
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level3.ToString()].Selectable = true;
					break;
				case StokTakingLevelClass.Level.Finish:
					btnStartNextLevelLevel.Text = "پایان عملیات";
					// A finished document is read-only on this screen: saving, advancing and
					// finishing are all disabled.
					btnSave.Enabled = false;
					btnStartNextLevelLevel.Enabled = false;
					btnFinish.Enabled = false;
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level1.ToString()].Selectable = false;
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level2.ToString()].Selectable = false;
					gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level3.ToString()].Selectable = false;
					break;
			}
		}

		/// <summary>
		/// showToolTip decides whether the success popup appears. The level is written before the
		/// rows, and the progress form is open only around the row insert.
		/// </summary>
		private void Save(bool showToolTip, bool useThread)
		{
			MethodReturn methodReturn = new MethodReturn();
            try
            {
                // The current round is stored first, then all rows of _dtCounter are inserted for
                // the document.
                methodReturn = StokTakingClass.Update(_stokeTakingID,
                    StokTakingClass.Fields.CurrentLevel, (int) _currentLevel);

                ValvoToUtilityClass.ShowProgressBarForm("در حال ذخیره لطفا صبر کنید...");

                // Saves _dtCounter with every good, whichever view the grid shows.
                methodReturn = StokTakingLevelClass.Insert(_stokeTakingID, _dtCounter);
            }
            finally
            {
                // The progress form is closed in finally, so it does not stay open when Insert
                // throws. The exception still propagates after the message is shown.
                ValvoToUtilityClass.CloseProgressBarForm();

                if (methodReturn.WorkProperly)
                {
                    if (showToolTip)
                        ShowSavePopUp(btnSave, pnlBottom, MyStrings.Default.SaveSuccessFull);
                }
                else
                {
                    // An empty message gets the generic save-failure text instead.
                    if (methodReturn.Message != string.Empty)
                        MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show("ثبت سند انبار گردانی با خطا متوقف شد", "خطا", MyMessageBoxIcon.Error);
                }
            }
		}

        /// <summary>
        /// Shows a short balloon message near a button, placed relative to the given container.
        /// </summary>
        private void ShowSavePopUp(UIButton button, IWin32Window container, string message)
        {
            // A new ToolTip is created on each call.
            ToolTip toolTip1 = new ToolTip();
            // ToolTip.IsBalloon defaults to false, so this shows a balloon. It is placed 145 px
            // left of and 35 px above the button, and closes after 3000 ms.
            toolTip1.IsBalloon = !toolTip1.IsBalloon;
            Point p = new Point(button.Location.X - 145, button.Location.Y - 35);
            toolTip1.Show(message, container, p, 3000);
        }

		/// <summary>
		/// Keeps the key grid columns within fixed width ranges after each resize or activation.
		/// </summary>
		private void SetColumnSize()
		{
			// The good name is widened to 400 only on forms wider than 1000 px. Below that, the
			// grid's auto-resize decides.
			if (this.Size.Width > 1000)
			{
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.GoodName.ToString()].Width = 400;
			}
			// Row is kept between 50 and 60; codes, count, Level1 and Level2 between 50 and 100;
			// Level3 between 30 and 100; More between 30 and 80.
			if( gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Row.ToString()].Width > 60 )
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Row.ToString()].Width = 60;

			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Row.ToString()].Width < 50)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Row.ToString()].Width = 50;


			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Code1.ToString()].Width > 100)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Code1.ToString()].Width = 100;

			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Code1.ToString()].Width < 50)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Code1.ToString()].Width = 50;


			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Code2.ToString()].Width > 100)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Code2.ToString()].Width = 100;

			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Code2.ToString()].Width < 50)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Code2.ToString()].Width = 50;


			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Count.ToString()].Width > 100)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Count.ToString()].Width = 100;

			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Count.ToString()].Width < 50)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Count.ToString()].Width = 50;


			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level1.ToString()].Width > 100)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level1.ToString()].Width = 100;

			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level1.ToString()].Width < 50)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level1.ToString()].Width = 50;


			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level2.ToString()].Width > 100)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level2.ToString()].Width = 100;

			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level2.ToString()].Width < 50)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level2.ToString()].Width = 50;


			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level3.ToString()].Width > 100)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level3.ToString()].Width = 100;

			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level3.ToString()].Width < 30)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Level3.ToString()].Width = 30;


			// Less is capped at 80, but a width under 30 is raised to 50 rather than 30.
			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Less.ToString()].Width > 80)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Less.ToString()].Width = 80;

			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Less.ToString()].Width < 30)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.Less.ToString()].Width = 50;


			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.More.ToString()].Width > 80)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.More.ToString()].Width = 80;

			if (gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.More.ToString()].Width < 30)
				gridEX1.RootTable.Columns[StokTakingLevelClass.Fields.More.ToString()].Width = 30;
		}

        /// <summary>
        /// Sums count times buy average over the current round's column and shows the result below
        /// the grid.
        /// </summary>
        private void CalculateTotalBuy()
        {
            try
            {
                if(_dtCounter != null)
                {
                    DataRow[] dataRows = null;
                    // Starts as the Level1 key so it always holds a valid key. At Finish no case
                    // matches, dataRows stays null and nothing is summed.
                    var columnKeyLevel = StokTakingLevelClass.Fields.Level1.ToString();

                    switch (_currentLevel)
                    {
                        case StokTakingLevelClass.Level.Level0:
                        case StokTakingLevelClass.Level.Level1:
                            // Only rows with a positive count in the current round and a positive
                            // buy average are summed. When none qualify, the label keeps its
                            // previous text.
                            dataRows =  _dtCounter.Select(StokTakingLevelClass.Fields.Level1.ToString() + " > 0 AND " + StokTakingLevelClass.Fields.BuyAvrage.ToString() + " > 0");
                            columnKeyLevel = StokTakingLevelClass.Fields.Level1.ToString();
                            break;

                        case StokTakingLevelClass.Level.Level2:
                            dataRows = _dtCounter.Select(StokTakingLevelClass.Fields.Level2.ToString() + " > 0 AND " + StokTakingLevelClass.Fields.BuyAvrage.ToString() + " > 0");
                            columnKeyLevel = StokTakingLevelClass.Fields.Level2.ToString();
                            break;

                        case StokTakingLevelClass.Level.Level3:
                            dataRows = _dtCounter.Select(StokTakingLevelClass.Fields.Level3.ToString() + " > 0 AND " + StokTakingLevelClass.Fields.BuyAvrage.ToString() + " > 0");
                            columnKeyLevel = StokTakingLevelClass.Fields.Level3.ToString();
                            break;
                    }

                    if(dataRows != null && dataRows.Length > 0)
                    {
                        // Example: counts 2 and 3 at buy averages 1000 and 500 give 2000 + 1500 =
                        // 3500, shown as 3,500.
                        long totalBuy = 0;

                        for (int i = 0; i < dataRows.Length; i++)
                        {
                            decimal countRowLevel;
                            decimal.TryParse(dataRows[i][columnKeyLevel].ToString(), out countRowLevel);

                            long buyAvrageRow;
                            long.TryParse(dataRows[i][StokTakingLevelClass.Fields.BuyAvrage.ToString()].ToString(), out buyAvrageRow);

                            // Each row is truncated to a whole amount before it is added. Example:
                            // 2.5 units at 1001 give 2502, not 2502.5.
                            totalBuy += (long)((decimal) buyAvrageRow * countRowLevel);
                        }

                        // The "#,#" format groups thousands and shows no decimals.
                        lblTotalBuy.Text = string.Format("{0:#,#}", totalBuy);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged, and the label keeps its previous text.
                LogExceptions.LogThis("StockTakingCounterForm", "CalculateTotalBuy", e, false);
            }
        }

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-built layout. The auto-save checkbox starts unchecked and the interval box
		/// disabled, which is why Load checks the box. The grid layout is loaded from the form's
		/// resources, and every grid and form event handler above is attached here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StokTakingCounterForm));
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSelectColumns = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.label9 = new System.Windows.Forms.Label();
			this.lblUserRegisterName = new System.Windows.Forms.Label();
			this.lblUserCounterName = new System.Windows.Forms.Label();
			this.lblGroupName = new System.Windows.Forms.Label();
			this.lblStoreName = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.lblTotalBuy = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.nudSaveTime = new System.Windows.Forms.NumericUpDown();
			this.chkAutoSave = new System.Windows.Forms.CheckBox();
			this.lblGroupTree = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.chkJustNotZero = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnSave = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnStartNextLevelLevel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.btnFinish = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSaveTime)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(671, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "انبار:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnSelectColumns);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.lblUserRegisterName);
			this.panel1.Controls.Add(this.lblUserCounterName);
			this.panel1.Controls.Add(this.lblGroupName);
			this.panel1.Controls.Add(this.lblStoreName);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(724, 91);
			this.panel1.TabIndex = 1;
			// 
			// btnSelectColumns
			// 
			this.btnSelectColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectColumns.Image = ValvoTo.Properties.Resources.Hand;
			this.btnSelectColumns.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnSelectColumns.ImageSize = new System.Drawing.Size(24, 24);
			this.btnSelectColumns.Location = new System.Drawing.Point(12, 55);
			this.btnSelectColumns.Name = "btnSelectColumns";
			this.btnSelectColumns.Size = new System.Drawing.Size(178, 30);
			this.btnSelectColumns.TabIndex = 0;
			this.btnSelectColumns.Text = "حذف یا نمایش ستون ها";
			this.btnSelectColumns.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			this.btnSelectColumns.Click += new System.EventHandler(this.btnSelectColumns_Click);
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label9.ForeColor = System.Drawing.Color.DarkRed;
			this.label9.Location = new System.Drawing.Point(226, 67);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(273, 14);
			this.label9.TabIndex = 315;
			this.label9.Text = "موجودی و شمارش بر اساس واحد اصلی کالا میباشد";
			// 
			// lblUserRegisterName
			// 
			this.lblUserRegisterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUserRegisterName.Location = new System.Drawing.Point(162, 38);
			this.lblUserRegisterName.Name = "lblUserRegisterName";
			this.lblUserRegisterName.Size = new System.Drawing.Size(212, 13);
			this.lblUserRegisterName.TabIndex = 314;
			this.lblUserRegisterName.Text = "---";
			// 
			// lblUserCounterName
			// 
			this.lblUserCounterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUserCounterName.Location = new System.Drawing.Point(162, 11);
			this.lblUserCounterName.Name = "lblUserCounterName";
			this.lblUserCounterName.Size = new System.Drawing.Size(212, 13);
			this.lblUserCounterName.TabIndex = 313;
			this.lblUserCounterName.Text = "---";
			// 
			// lblGroupName
			// 
			this.lblGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGroupName.Location = new System.Drawing.Point(459, 38);
			this.lblGroupName.Name = "lblGroupName";
			this.lblGroupName.Size = new System.Drawing.Size(212, 13);
			this.lblGroupName.TabIndex = 312;
			this.lblGroupName.Text = "---";
			// 
			// lblStoreName
			// 
			this.lblStoreName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStoreName.Location = new System.Drawing.Point(459, 11);
			this.lblStoreName.Name = "lblStoreName";
			this.lblStoreName.Size = new System.Drawing.Size(212, 13);
			this.lblStoreName.TabIndex = 311;
			this.lblStoreName.Text = "---";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(380, 11);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(73, 13);
			this.label4.TabIndex = 309;
			this.label4.Text = "کاربر شمارنده:";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(380, 38);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(78, 13);
			this.label3.TabIndex = 310;
			this.label3.Text = "کاربر ثبت کننده:";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(671, 38);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "گروه:";
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.lblTotalBuy);
			this.pnlBottom.Controls.Add(this.label5);
			this.pnlBottom.Controls.Add(this.label7);
			this.pnlBottom.Controls.Add(this.nudSaveTime);
			this.pnlBottom.Controls.Add(this.chkAutoSave);
			this.pnlBottom.Controls.Add(this.lblGroupTree);
			this.pnlBottom.Controls.Add(this.label6);
			this.pnlBottom.Controls.Add(this.chkJustNotZero);
			this.pnlBottom.Controls.Add(this.tableLayoutPanel1);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 272);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(724, 118);
			this.pnlBottom.TabIndex = 2;
			// 
			// lblTotalBuy
			// 
			this.lblTotalBuy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotalBuy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.lblTotalBuy.Location = new System.Drawing.Point(8, 49);
			this.lblTotalBuy.Name = "lblTotalBuy";
			this.lblTotalBuy.Size = new System.Drawing.Size(148, 18);
			this.lblTotalBuy.TabIndex = 320;
			this.lblTotalBuy.Text = "0";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label5.Location = new System.Drawing.Point(162, 51);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 14);
			this.label5.TabIndex = 319;
			this.label5.Text = "جمع خرید:";
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(535, 53);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(33, 13);
			this.label7.TabIndex = 318;
			this.label7.Text = "دقیقه";
			// 
			// nudSaveTime
			// 
			this.nudSaveTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudSaveTime.Enabled = false;
			this.nudSaveTime.Location = new System.Drawing.Point(571, 50);
			this.nudSaveTime.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
			this.nudSaveTime.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			this.nudSaveTime.Name = "nudSaveTime";
			this.nudSaveTime.Size = new System.Drawing.Size(56, 21);
			this.nudSaveTime.TabIndex = 317;
			this.nudSaveTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudSaveTime.ValueChanged += new System.EventHandler(this.nudSaveTime_ValueChanged);
			// 
			// chkAutoSave
			// 
			this.chkAutoSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkAutoSave.AutoSize = true;
			this.chkAutoSave.Location = new System.Drawing.Point(633, 52);
			this.chkAutoSave.Name = "chkAutoSave";
			this.chkAutoSave.Size = new System.Drawing.Size(84, 17);
			this.chkAutoSave.TabIndex = 315;
			this.chkAutoSave.Text = "ذخیره خودکار";
			this.chkAutoSave.UseVisualStyleBackColor = true;
			this.chkAutoSave.CheckedChanged += new System.EventHandler(this.chkAutoSave_CheckedChanged);
			// 
			// lblGroupTree
			// 
			this.lblGroupTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGroupTree.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.lblGroupTree.Location = new System.Drawing.Point(12, 8);
			this.lblGroupTree.Name = "lblGroupTree";
			this.lblGroupTree.Size = new System.Drawing.Size(650, 21);
			this.lblGroupTree.TabIndex = 314;
			this.lblGroupTree.Text = "---";
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label6.Location = new System.Drawing.Point(663, 10);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(55, 13);
			this.label6.TabIndex = 313;
			this.label6.Text = "گروه کالا:";
			// 
			// chkJustNotZero
			// 
			this.chkJustNotZero.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkJustNotZero.AutoSize = true;
			this.chkJustNotZero.Location = new System.Drawing.Point(468, 30);
			this.chkJustNotZero.Name = "chkJustNotZero";
			this.chkJustNotZero.Size = new System.Drawing.Size(249, 17);
			this.chkJustNotZero.TabIndex = 0;
			this.chkJustNotZero.Text = "فقط نمایش کالاهایی که موجودی آنها مغایرت دارد";
			this.chkJustNotZero.UseVisualStyleBackColor = true;
			this.chkJustNotZero.CheckedChanged += new System.EventHandler(this.chkJustNotZero_CheckedChanged);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.Controls.Add(this.btnSave, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnStartNextLevelLevel, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnFinish, 2, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 74);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(715, 42);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// btnSave
			// 
			this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnSave.Image = ValvoTo.Properties.Resources.Save;
			this.btnSave.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnSave.ImageSize = new System.Drawing.Size(24, 24);
			this.btnSave.Location = new System.Drawing.Point(480, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(232, 36);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "ذخیره";
			this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnStartNextLevelLevel
			// 
			this.btnStartNextLevelLevel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStartNextLevelLevel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnStartNextLevelLevel.Image = ValvoTo.Properties.Resources.PreviouseSmall;
			this.btnStartNextLevelLevel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnStartNextLevelLevel.ImageSize = new System.Drawing.Size(24, 24);
			this.btnStartNextLevelLevel.Location = new System.Drawing.Point(242, 3);
			this.btnStartNextLevelLevel.Name = "btnStartNextLevelLevel";
			this.btnStartNextLevelLevel.Size = new System.Drawing.Size(232, 36);
			this.btnStartNextLevelLevel.TabIndex = 1;
			this.btnStartNextLevelLevel.Text = "شروع شمارش مرحله دوم";
			this.btnStartNextLevelLevel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			this.btnStartNextLevelLevel.Click += new System.EventHandler(this.btnStartNextLevelLevel_Click);
			// 
			// btnFinish
			// 
			this.btnFinish.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnFinish.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnFinish.Image = ValvoTo.Properties.Resources.Finish;
			this.btnFinish.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnFinish.ImageSize = new System.Drawing.Size(33, 24);
			this.btnFinish.Location = new System.Drawing.Point(3, 3);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(233, 36);
			this.btnFinish.TabIndex = 2;
			this.btnFinish.Text = "پایان شمارش";
			this.btnFinish.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// gridEX1
			// 
			this.gridEX1.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridEX1.AlternatingColors = true;
			this.gridEX1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridEX1.ColumnAutoResize = true;
			gridEX1_DesignTimeLayout.LayoutString = resources.GetString("gridEX1_DesignTimeLayout.LayoutString");
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
			this.gridEX1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.GroupTotalRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Solid;
			this.gridEX1.HeaderFormatStyle.FontSize = 10F;
			this.gridEX1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridEX1.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.AllCharacters;
			this.gridEX1.KeepRowSettings = true;
			this.gridEX1.Location = new System.Drawing.Point(0, 91);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.RowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(214)))));
			this.gridEX1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.gridEX1.SettingsKey = "gridEX1";
			this.gridEX1.Size = new System.Drawing.Size(724, 181);
			this.gridEX1.TabIndex = 0;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			this.gridEX1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEX1_RowDoubleClick);
			this.gridEX1.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEX1_CellEdited);
			this.gridEX1.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEX1_CellUpdated);
			this.gridEX1.RecordUpdated += new System.EventHandler(this.gridEX1_RecordUpdated);
			this.gridEX1.SelectionChanged += new System.EventHandler(this.gridEX1_SelectionChanged);
			this.gridEX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridEX1_KeyPress);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// StokTakingCounterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(724, 390);
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.panel1);
			this.Name = "StokTakingCounterForm";
			this.Text = "انبار گردانی";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Activated += new System.EventHandler(this.StokTakingCounterForm_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StokTakingCounterForm_FormClosing);
			this.Load += new System.EventHandler(this.StokTakingCounterForm_Load);
			this.Resize += new System.EventHandler(this.StokTakingCounterForm_Resize);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlBottom.ResumeLayout(false);
			this.pnlBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSaveTime)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
    }
}
