/*
 * Shows a screen of fixed assets. A group tree sits on the right, a grid lists the assets of the
 * selected group, and an edit panel holds one asset's fields. The refresh handler loads the tree,
 * the grid and the combo lists. Grid clicks and selection changes copy the current row's name and
 * serial into the edit panel through DoEdit. Save inserts or updates according to the toolbar
 * mode, and a new asset with an opening count above zero also gets an opening document and a
 * ledger entry. SetMode decides which controls are enabled, and the selected row ID plus two flags
 * are the state the handlers share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Chattels;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Chattels
{
	/// <summary>
	/// Single-instance screen for the organisation's fixed assets. The static instance is created
	/// by Constructor() and cleared in OnClosed.
	/// </summary>
	public class ChattelsGoodForm : BaseInfoForInheritForm
	{
		#region Singleton

		/// <summary>
		/// Only Constructor() sets this. A form built with the public constructor is not stored
		/// here.
		/// </summary>
		private static ChattelsGoodForm _chattelsGoodFormInstance;
		#endregion

		#region variables
		/// <summary>
		/// Guid.Empty means no row is selected. DoEdit, Delete and Print each reset it from the
		/// grid's current row before reading it.
		/// </summary>
		private Guid _selectedRowID;
		/// <summary>
		/// Reading this while it is empty pops a "select an item" message unless
		/// _showSelectChattelsMessage is false. Setting it never shows anything.
		/// </summary>
		private Guid SelectedRowID
		{
			get
			{
				if ((_selectedRowID == Guid.Empty) && _showSelectChattelsMessage)
				{
					MyMessageBox.Show("لطفا ابتدا کالای مورد نظر را انتخاب نمایید",
									  "کالا نامشخص است",
									  MyMessageBoxIcon.Information);
				}
				return _selectedRowID;
			}
			set { _selectedRowID = value; }
		}

		/// <summary>
		/// Turned off around DoEdit calls that come from grid clicks and selection changes, so just
		/// moving the cursor never triggers the message.
		/// </summary>
		private bool _showSelectChattelsMessage = true;
		/// <summary>
		/// False while the refresh rebinds the grid and combos, so SelectionChanged does not run
		/// DoEdit partway through.
		/// </summary>
		private bool _bRaiseEvent = true;

		#endregion

		#region Controls
		private IContainer components;
		private Label label1;
		private UserControls.Engin.MyTextBoxUserControl txtChattelName;
		private Label lblNotPermissionForUsers;
		private Label label2;
		private UserControls.Engin.MyTextBoxUserControl txtSerial;
		private Panel panel1;
		private UserControls.Engin.GoodGroupsUserControl goodGroupsUserControl1;
		private Splitter splitter1;
		private Label lblGroup;
		private Label label3;
		private Label label5;
		private UserControls.Engin.MyNumberEditBoxUserControl nebPrice;
		private Label label4;
		private UserControls.Engin.MyNumberEditBoxUserControl nebFirstCount;
		private UserControls.Engin.MyComboBoxUserControl cmbLocation;
		private UserControls.Engin.MyComboBoxUserControl cmbPerson;
		private Label label7;
		private Label label6;
		private UserControls.Engin.MyComboBoxUserControl cmbStore;
		private Label label8;
		private UserControls.Engin.MyTextBoxUserControl txtDescription;
		private Label label9;
		#endregion

		#region Constructor
		/// <summary>
		/// RowDoubleClick is wired in InitializeComponent, while SelectionChanged and MouseClick
		/// are wired here because they belong to the inner grid.
		/// </summary>
		public ChattelsGoodForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			extendedGridEXView1.MainGridEX.SelectionChanged += extendedGridEXView1_SelectionChanged;
			extendedGridEXView1.MainGridEX.MouseClick += extendedGridEXView1_MouseClick;

		}


		#endregion

		#region Basic Operation on Category
		private static readonly object LockObject = new object();
		/// <summary>
		/// Static Constructor
		/// </summary>
		/// <returns></returns>
		public static ChattelsGoodForm Constructor()
		{
			// A second call while the form is open reuses it and brings it to the front instead of
			// building another copy. A newly built form is not shown here, so the caller shows it.
			if (_chattelsGoodFormInstance == null)
			{
				_chattelsGoodFormInstance = new ChattelsGoodForm();
			}
			else
			{
				_chattelsGoodFormInstance.Activate();
			}
			return _chattelsGoodFormInstance;
		}
		private void ChattelsGoodForm_Load(object sender, EventArgs e)
		{
			goodGroupsUserControl1.AllowSelectLeve = false;
			toolbar1.RaiseRefreshEvent();
			// Subscribed after the first refresh, so tree selections raised while the group source
			// is first assigned do not reload the grid.
			goodGroupsUserControl1.MainTreeView.AfterSelect += MainTreeView_AfterSelect;
		}

		private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
		{
			_bRaiseEvent = false;
			// The tree is loaded before RefreshGoods because RefreshGoods filters the grid by the
			// tree's SelectedGroup.
			goodGroupsUserControl1.DataSource = BaseObjects.ChattelsGroup;
			RefreshGoods();
			cmbStore.DataSource = Classes.Store.StoreClass.GetAllStores(false, true);
			// Only the store list gets a value member, which is why Save casts
			// cmbStore.SelectedValue to Guid. Person and location have no value member, so Save
			// reads their Text.
			cmbStore.ValueMember = Classes.Store.StoreClass.Fields.StoreID.ToString();
			cmbStore.DisplayMember = Classes.Store.StoreClass.Fields.StoreName.ToString();
			cmbPerson.DataSource = ChattelsDocClass.GetPersons();
			cmbPerson.DisplayMember = ChattelsDocClass.Fields.Person.ToString();
			cmbLocation.DataSource = ChattelsDocClass.GetLocations();
			cmbLocation.DisplayMember = ChattelsDocClass.Fields.Location.ToString();
			_bRaiseEvent = true;

			// Ending in None mode clears the text and number boxes, locks the edit panel and
			// unlocks the grid and tree.
			SetMode(ToolbarMode.None);
		}

		private void RefreshGoods()
		{

			// Without select permission, the grid is hidden and the notice label takes its place.
			if (CheckUserPermission.CheckPermission(ClassesNameEnum.ChattelsGood).AllowSelect)
			{
				lblNotPermissionForUsers.Visible = false;
				extendedGridEXView1.Visible = true;
				extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
				extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
				// The permission check and the data load run on every call, so a group change, a
				// delete and a save each reload the list from its source.
				extendedGridEXView1.SetDataSource(ChattelsGoodClass.GetAllChattelsGood(goodGroupsUserControl1.SelectedGroup), true);

				// Column setup runs only while no saved layout exists. Every column is hidden, and
				// then only Name and Serial are shown, in that order.
				if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
				{
					foreach (GridEXColumn gridEXColumn in extendedGridEXView1.MainGridEX.RootTable.Columns)
					{
						if (gridEXColumn.Type == typeof(long) || gridEXColumn.Type == typeof(Int32))
						{
							gridEXColumn.FormatMode = FormatMode.UseIAppliesFormatInterface;
							gridEXColumn.TextAlignment = TextAlignment.Far;
							// Whole-number columns get thousands separators, so 1234567 shows as
							// 1,234,567. With "#,#" a zero shows as an empty cell.
							gridEXColumn.FormatString = "{0:#,#}";
						}
						gridEXColumn.Visible = false;
					}
					// Counts only the columns actually found. If Name is missing, Serial takes
					// position 0.
					int position = 0;

					if (
						extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsGoodClass.Fields.Name.ToString()] != null)
					{
						extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsGoodClass.Fields.Name.ToString()].
							Caption = "نام کالا";
						extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsGoodClass.Fields.Name.ToString()].Position = position;
						extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsGoodClass.Fields.Name.ToString()].Visible = true;
						position++;
					}
					if (
						extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsGoodClass.Fields.Serial.ToString()] != null)
					{
						extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsGoodClass.Fields.Serial.ToString()].
							Caption = "سریال";
						extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsGoodClass.Fields.Serial.ToString()].
							Position =
							position;
						extendedGridEXView1.MainGridEX.RootTable.Columns[ChattelsGoodClass.Fields.Serial.ToString()].
							Visible = true;
						position++;
					}
					// Sizes each column to its bound data once, instead of stretching the columns
					// to fill the grid width.
					extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
					extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataBound;
					extendedGridEXView1.MainGridEX.AutoSizeColumns();
				}

			}
			else
			{
				extendedGridEXView1.Visible = false;
				lblNotPermissionForUsers.Visible = true;
			}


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
			// The ID is rebuilt from the cell's text rather than cast, so any cell value whose
			// string form parses as a Guid works here.
			if (extendedGridEXView1.CurrentRow != null &&
				extendedGridEXView1.CurrentRow.Table.Columns[ChattelsGoodClass.Fields.ID.ToString()] != null)
				SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[ChattelsGoodClass.Fields.ID.ToString()].
											Value.
											ToString());
			else
				SelectedRowID = Guid.Empty;

			// Reading the property here shows the selection message once when no row is selected.
			if (SelectedRowID != Guid.Empty)
			{
				if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("کالا"),
									  "حذف",
									  MyMessageBoxButton.YesNo,
									  MyMessageBoxIcon.Warning)
					== DialogResult.Yes)
				{
					// A false result shows nothing from this form and leaves the grid as it was.
					// On success the toolbar mode is not changed.
					if (ChattelsGoodClass.Delete(SelectedRowID))
					{
						RefreshGoods();
					}
				}
			}

		}

		private void toolbar1_EditButtonClick(object obj, EventArgs e)
		{
			DoEdit(true);
		}

		private void toolbar1_SaveButtonClick(object obj, EventArgs e)
		{
			if (AllowSave())
			{
				// Both mode branches below replace this value. In any other toolbar mode it stays
				// as constructed and decides the outcome on its own.
				var methodReturn = new MethodReturn();
				if (toolbar1.Mode == ToolbarMode.New)
				{

					// The new asset goes under the tree's selected group. InsertedRowID links the
					// opening document to it and is used later to find the row again.
					methodReturn = ChattelsGoodClass.Insert(txtChattelName.Text,
															txtSerial.Text,
															goodGroupsUserControl1.SelectedGroup);
					if (!methodReturn.WorkProperly)
					{
						// With an empty message the method returns silently, and the form stays in
						// New mode with its inputs intact.
						if (methodReturn.Message != string.Empty)
						{
							MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
						}
						return;
					}
					// ثبت موجودی دوره
					if (nebFirstCount.Value > 0)
					{
						// Guid.Empty is passed when no store is chosen.
						var guidStoreID = Guid.Empty;
						if (cmbStore.SelectedValue != null)
						{ guidStoreID = (Guid)cmbStore.SelectedValue; }

						// Passed by ref, so the value the document insert leaves in it is the code
						// given to the ledger entry.
						long beginningBalanceMoeinCode = 0;
						// The price is cast to long before the call, so any fraction is dropped.
						var firstCountMethodReturn = ChattelsDocClass.Insert(methodReturn.InsertedRowID,
																nebFirstCount.Value,
																(long)nebPrice.Value,
																Guid.Empty,
																guidStoreID,
																cmbLocation.Text,
																cmbPerson.Text,
																txtDescription.Text,
																Guid.Empty,
																Guid.Empty,
																0,
																0,
																0,
																ref beginningBalanceMoeinCode,
																true);

						if (firstCountMethodReturn.WorkProperly)
						{
							// ثبت معین برای موجودی دوره
							ChattelsDocClass.InsertMoein((long)((long)nebPrice.Value * nebFirstCount.Value),
										0, 0,
										Guid.Empty, goodGroupsUserControl1.SelectedGroup.GroupID,
										firstCountMethodReturn.InsertedRowID,
										null, null, null, txtChattelName.Text, beginningBalanceMoeinCode.ToString(), Guid.Empty, true);
						}
						else
						{
							// Removes the asset just inserted, so a failed opening document leaves
							// no orphan asset. The document's own result then decides which error
							// is shown below.
							ChattelsGoodClass.Delete(methodReturn.InsertedRowID);
							methodReturn = firstCountMethodReturn;
						}
					}


				}
				if (toolbar1.Mode == ToolbarMode.Edit)
				{
					// Reading the property here shows the select-an-item message when no row was
					// loaded before Edit mode began.
					if (SelectedRowID != Guid.Empty)
					{
						methodReturn = ChattelsGoodClass.Update(SelectedRowID,
															txtChattelName.Text,
															txtSerial.Text);
					}
				}

				if (methodReturn.WorkProperly)
				{
					RefreshGoods();

					// A failed cast while searching for the saved row is ignored, so the form
					// still reaches the Saved mode.
					try
					{
						// Moves the cursor to the row whose ID matches InsertedRowID after the
						// grid reloads.
						for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
						{
							// Casts the ID cell straight to Guid. Any failed cast jumps to the
							// empty catch and stops the search.
							if ((Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[ChattelsGoodClass.Fields.ID.ToString()].Value == methodReturn.InsertedRowID)
							{
								extendedGridEXView1.MoveTo(i);
								break;
							}
						}

					}
					catch
					{
					}

					// Saved mode clears the edit boxes, so the saved values remain visible only in
					// the grid.
					SetMode(ToolbarMode.Saved);
				}
				else
				{
					if (!string.IsNullOrEmpty(methodReturn.Message))
					{
						MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
					}
					else
					{
						// Used when a save fails without giving a message.
						MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
					}
				}

			}
		}

		private void toolbar1_HelpButtonClick(object obj, EventArgs e)
		{
			// Each click opens a new help window. Nothing here tracks or reuses an open one.
			var h = new Help.ChatelsHelpForm();
			h.Show();
		}

		private void toolbar1_ExitButtonClick(object obj, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// The designer starts these fields disabled with the count at 0, which matches this rule
		/// before any text changes.
		/// </summary>
		private void nebFirstCount_TextChanged(object sender, EventArgs e)
		{
			// The opening-stock fields are usable only while the count is above zero, matching the
			// condition Save uses to post them.
			nebPrice.Enabled = cmbLocation.Enabled =
			cmbPerson.Enabled = cmbStore.Enabled = txtDescription.Enabled = nebFirstCount.Value > 0;
		}
		private void MainTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// A null group is ignored, and the label and grid keep their previous contents.
			if (goodGroupsUserControl1.SelectedGroup != null)
			{
				// The label is set only here, so the refresh path does not update it.
				lblGroup.Text = goodGroupsUserControl1.SelectedGroup.GroupName;
				RefreshGoods();
			}
		}
		#endregion

		#region ReadEdit
		private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
		{
			// Restores the flag right after the call, so only this grid-driven DoEdit runs with
			// the message suppressed.
			_showSelectChattelsMessage = false;
			DoEdit(false);
			_showSelectChattelsMessage = true;
		}
		private void extendedGridEXView1_SelectionChanged(object sender, EventArgs e)
		{
			// Returns early while the refresh is rebinding, and no edit boxes are touched.
			if (!_bRaiseEvent)
				return;
			_showSelectChattelsMessage = false;
			DoEdit(false);
			_showSelectChattelsMessage = true;
		}

		private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			// Unlike a single click, a double click enters Edit mode and leaves the message
			// enabled.
			DoEdit(true);
		}


		private void txtChattelsName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter in the name box saves through the toolbar, so it goes through the same
				// checks as the Save button.
				toolbar1.RaiseSaveEvent();
			}
		}

		#endregion

		#region Delegates of GoodGroupUserControl
		/// <summary>
		/// Each of the three tree handlers passes a non-null group to the matching
		/// ChattelsGoodClass call and ignores null.
		/// </summary>
		private void goodGroupsUserControl1_GoodGroupNewEvent(Classes.Goods.Group g)
		{
			if (g != null)
			{
				ChattelsGoodClass.AddGroup(g);
			}
		}

		private void goodGroupsUserControl1_GoodGroupEditEvent(Classes.Goods.Group g)
		{
			if (g != null)
			{
				ChattelsGoodClass.EditGroup(g);
			}
		}

		private void goodGroupsUserControl1_GoodGroupDeleteEvent(Classes.Goods.Group g)
		{
			if (g != null)
			{
				ChattelsGoodClass.DeleteGroup(g);
			}
		}
		#endregion
		#region Print
		private void toolbar1_PrintButtonClick(object obj, EventArgs e)
		{
			// The current row is read the same way as in Delete and DoEdit, so printing with no
			// row selected shows the select-an-item message.
			if (extendedGridEXView1.CurrentRow != null &&
				extendedGridEXView1.CurrentRow.Table.Columns[ChattelsGoodClass.Fields.ID.ToString()] != null)
				SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[ChattelsGoodClass.Fields.ID.ToString()].
											Value.
											ToString());
			else
				SelectedRowID = Guid.Empty;

			if (SelectedRowID != Guid.Empty)
			{
				var good = Classes.Goods.Good.Load((Guid)extendedGridEXView1.MainGridEX.CurrentRow.Cells[ChattelsGoodClass.Fields.ID.ToString()].Value);
				if (good != null)
				{
					var printLabelClass = new Classes.Labeling.PrintLabelClass();
					// The label is drawn with a Graphics object taken from this form.
					printLabelClass.PrintLabel(good, CreateGraphics(), true, false, 0);
					// The toolbar is put in Print mode only when a label was sent, meaning the
					// good loaded.
					toolbar1.Mode = ToolbarMode.Print;
				}
			}
		}
		protected override void OnClosed(EventArgs e)
		{
			// Disposes the shared instance and clears the static reference, so the next
			// Constructor() call builds a new form.
			if (_chattelsGoodFormInstance != null)
			{
				_chattelsGoodFormInstance.Dispose(true);
			}
			_chattelsGoodFormInstance = null;

			base.OnClosed(e);
		}

		#endregion

		#region ConfirmExitApplication
		private void ChattelsGoodForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!toolbar1.AllowExit)
			{
				// Lets the toolbar decide on exit first. The close is then cancelled unless
				// AllowExit has become true.
				toolbar1.RaiseExitEvent(e.CloseReason);
			}
			e.Cancel = !toolbar1.AllowExit;
		}
		#endregion


		#region Validations
		/// <summary>
		/// Loads the name and serial of the current row into the edit boxes. The form switches to
		/// Edit mode only when setMode is true and a row with an ID is selected.
		/// </summary>
		private void DoEdit(bool setMode)
		{
			// A row without an ID column counts as no selection, and the property's message can
			// then appear when it is read below.
			if (extendedGridEXView1.CurrentRow != null &&
				extendedGridEXView1.CurrentRow.Table.Columns[ChattelsGoodClass.Fields.ID.ToString()] != null)
				SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[ChattelsGoodClass.Fields.ID.ToString()].
											Value.
											ToString());
			else
				SelectedRowID = Guid.Empty;

			// Callers with setMode true, such as the Edit button and a double click, leave the
			// message flag on, so an empty selection is reported to the user.
			if (SelectedRowID != Guid.Empty)
			{


				// Name and Serial are read from the current row's cells by field name, and
				// Value.ToString() is used for both.
				txtChattelName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[ChattelsGoodClass.Fields.Name.ToString()].
					Value.
					ToString();
				txtSerial.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[ChattelsGoodClass.Fields.Serial.ToString()].
					Value.
					ToString();

				if (setMode)
					SetMode(ToolbarMode.Edit);
			}
		}
		/// <summary>
		/// Check if all the roles are correct to save new data
		/// </summary>
		private bool AllowSave()
		{
			// Only an exactly empty name is rejected. A name made only of spaces passes.
			if (txtChattelName.Text == string.Empty)
			{
				MyMessageBox.Show("لطفا کالا را مشخص کنید", "", MyMessageBoxIcon.Information);
				return false;
			}

			// A group is required because a new asset is inserted under SelectedGroup and its
			// ledger entry uses that group's ID.
			if (goodGroupsUserControl1.SelectedGroup == null)
			{
				MyMessageBox.Show("لطفا گروه کالا را مشخص کنید", "", MyMessageBoxIcon.Information);
				return false;
			}

			return true;
		}
		#endregion

		#region Set Our Buttons

		private void SetMode(ToolbarMode toolbarMode)
		{
			// The toolbar mode is stored before the controls change. Modes not listed below, such
			// as Print, only change the toolbar.
			toolbar1.Mode = toolbarMode;

			bool clear = false;
			switch (toolbarMode)
			{
				case ToolbarMode.New:
					// Clearing here stops the values of the last viewed row from prefilling the
					// new asset.
					clear = true;
					pnlControls.Enabled = true;
					txtChattelName.Focus();
					toolbar1.EditButtonEnabled = false;
					extendedGridEXView1.Enabled = false;
					txtChattelName.Enabled = true;
					// Only the count box is enabled directly. The price, store, person, location
					// and description fields follow it through nebFirstCount_TextChanged.
					nebFirstCount.Enabled = true;
					// The group tree is locked while adding or editing, so SelectedGroup cannot
					// change before Save uses it.
					goodGroupsUserControl1.Enabled = false;
					break;
				case ToolbarMode.Edit:
					// clear stays false, so the name and serial that DoEdit just loaded stay in
					// the boxes for editing.
					pnlControls.Enabled = true;
					txtChattelName.Focus();
					extendedGridEXView1.Enabled = false;
					toolbar1.EditButtonEnabled = false;
					// The opening count can be set only when an asset is created, so it stays
					// locked while editing.
					nebFirstCount.Enabled = false;
					goodGroupsUserControl1.Enabled = false;
					break;
				case ToolbarMode.None:
				case ToolbarMode.Cancel:
				case ToolbarMode.Delete:
				case ToolbarMode.Saved:
					// Every mode that leaves editing clears the boxes and gives control back to
					// the grid and the group tree.
					clear = true;
					pnlControls.Enabled = false;
					toolbar1.EditButtonEnabled = true;
					extendedGridEXView1.Enabled = true;
					goodGroupsUserControl1.Enabled = true;
					break;

			}

			if (clear)
			{
				// Only text and number boxes are cleared. Combo boxes keep their current
				// selection.
				foreach (Control userControl in pnlControls.Controls)
				{
					if (userControl is UserControls.Engin.MyTextBoxUserControl || userControl is UserControls.Engin.MyNumberEditBoxUserControl)
						userControl.Text = string.Empty;
				}
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose call. The base form
			// then releases its own controls.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			label1 = new Label();
			txtChattelName = new UserControls.Engin.MyTextBoxUserControl();
			lblNotPermissionForUsers = new Label();
			label2 = new Label();
			txtSerial = new UserControls.Engin.MyTextBoxUserControl();
			panel1 = new Panel();
			goodGroupsUserControl1 = new UserControls.Engin.GoodGroupsUserControl();
			splitter1 = new Splitter();
			label3 = new Label();
			lblGroup = new Label();
			nebFirstCount = new UserControls.Engin.MyNumberEditBoxUserControl();
			label4 = new Label();
			label5 = new Label();
			nebPrice = new UserControls.Engin.MyNumberEditBoxUserControl();
			cmbLocation = new UserControls.Engin.MyComboBoxUserControl();
			cmbPerson = new UserControls.Engin.MyComboBoxUserControl();
			label7 = new Label();
			label6 = new Label();
			cmbStore = new UserControls.Engin.MyComboBoxUserControl();
			label8 = new Label();
			txtDescription = new UserControls.Engin.MyTextBoxUserControl();
			label9 = new Label();
			pnlControls.SuspendLayout();
			pnlBottom.SuspendLayout();
			pnlTop.SuspendLayout();
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// toolbar
			// 
			toolbar1.CancelButtonVisible = true;
			toolbar1.DeleteButtonVisible = true;
			toolbar1.EditButtonVisible = true;
			toolbar1.ExitButtonVisible = true;
			toolbar1.FullScreenButtonVisible = true;
			toolbar1.HelpButtonVisible = true;
			toolbar1.NewButtonVisible = true;
			toolbar1.PrintButtonVisible = true;
			toolbar1.PrintToolTipText = "چاپ لیبل";
			toolbar1.RefreshButtonVisible = true;
			toolbar1.SaveButtonVisible = true;
			toolbar1.ShortCutButtonVisible = true;
			toolbar1.Size = new Size(654, 37);
			toolbar1.NewButtonClick += toolbar1_NewButtonClick;
			toolbar1.EditButtonClick += toolbar1_EditButtonClick;
			toolbar1.CancelButtonClick += toolbar1_CancelButtonClick;
			toolbar1.DeleteButtonClick += toolbar1_DeleteButtonClick;
			toolbar1.SaveButtonClick += toolbar1_SaveButtonClick;
			toolbar1.RefreshButtonClick += toolbar1_RefreshButtonClick;
			toolbar1.PrintButtonClick += toolbar1_PrintButtonClick;
			toolbar1.ExitButtonClick += toolbar1_ExitButtonClick;
			toolbar1.HelpButtonClick += toolbar1_HelpButtonClick;
			// 
			// extendedGridEXView
			// 
			extendedGridEXView1.ShowCommandBar = true;
			extendedGridEXView1.Size = new Size(654, 223);
			extendedGridEXView1.RowDoubleClick += extendedGridEXView1_RowDoubleClick;
			// 
			// groupBox
			// 
			pnlControls.Controls.Add(txtDescription);
			pnlControls.Controls.Add(label9);
			pnlControls.Controls.Add(cmbStore);
			pnlControls.Controls.Add(label8);
			pnlControls.Controls.Add(cmbLocation);
			pnlControls.Controls.Add(cmbPerson);
			pnlControls.Controls.Add(label7);
			pnlControls.Controls.Add(label6);
			pnlControls.Controls.Add(label5);
			pnlControls.Controls.Add(nebPrice);
			pnlControls.Controls.Add(label4);
			pnlControls.Controls.Add(nebFirstCount);
			pnlControls.Controls.Add(lblGroup);
			pnlControls.Controls.Add(label3);
			pnlControls.Controls.Add(label2);
			pnlControls.Controls.Add(txtSerial);
			pnlControls.Controls.Add(label1);
			pnlControls.Controls.Add(txtChattelName);
			pnlControls.Location = new Point(113, 2);
			pnlControls.Size = new Size(541, 183);
			// 
			// pnlBottom
			// 
			pnlBottom.Controls.Add(lblNotPermissionForUsers);
			pnlBottom.Location = new Point(0, 231);
			pnlBottom.Size = new Size(654, 223);
			pnlBottom.Controls.SetChildIndex(lblNotPermissionForUsers, 0);
			pnlBottom.Controls.SetChildIndex(extendedGridEXView1, 0);
			// 
			// pnlTop
			// 
			pnlTop.Size = new Size(654, 191);
			// 
			// splitter
			// 
			splitter.Location = new Point(0, 228);
			splitter.Size = new Size(654, 3);
			// 
			// lblWall
			// 
			lblWall.Location = new Point(12, 6);
			lblWall.Size = new Size(434, 40);
			// 
			// label1
			// 
			label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label1.AutoSize = true;
			label1.Location = new Point(432, 47);
			label1.Name = "label1";
			label1.Size = new Size(42, 13);
			label1.TabIndex = 3;
			label1.Text = "نام کالا:";
			// 
			// txtChattelName
			// 
			txtChattelName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			txtChattelName.ChangeFocusOnEnter = true;
			txtChattelName.IsEnglishBox = false;
			txtChattelName.IsForce = true;
			txtChattelName.Location = new Point(258, 43);
			txtChattelName.Name = "txtChattelName";
			txtChattelName.Property = null;
			txtChattelName.Size = new Size(170, 21);
			txtChattelName.TabIndex = 0;
			txtChattelName.KeyDown += txtChattelsName_KeyDown;
			// 
			// lblNotPermissionForUsers
			// 
			lblNotPermissionForUsers.BackColor = Color.White;
			lblNotPermissionForUsers.Dock = DockStyle.Fill;
			lblNotPermissionForUsers.Location = new Point(0, 0);
			lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
			lblNotPermissionForUsers.Size = new Size(654, 223);
			lblNotPermissionForUsers.TabIndex = 10;
			lblNotPermissionForUsers.Text = "شما اجازه دیدن لیست اموال را ندارید";
			lblNotPermissionForUsers.TextAlign = ContentAlignment.MiddleCenter;
			lblNotPermissionForUsers.Visible = false;
			// 
			// label2
			// 
			label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label2.AutoSize = true;
			label2.Location = new Point(202, 47);
			label2.Name = "label2";
			label2.Size = new Size(40, 13);
			label2.TabIndex = 5;
			label2.Text = "سریال:";
			// 
			// txtSerial
			// 
			txtSerial.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			txtSerial.ChangeFocusOnEnter = true;
			txtSerial.IsEnglishBox = false;
			txtSerial.IsForce = true;
			txtSerial.Location = new Point(28, 44);
			txtSerial.Name = "txtSerial";
			txtSerial.Property = null;
			txtSerial.Size = new Size(168, 21);
			txtSerial.TabIndex = 1;
			// 
			// panel1
			// 
			panel1.Controls.Add(goodGroupsUserControl1);
			panel1.Dock = DockStyle.Right;
			panel1.Location = new Point(657, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(200, 454);
			panel1.TabIndex = 4;
			// 
			// goodGroupsUserControl1
			// 
			goodGroupsUserControl1.AllowDragItems = true;
			goodGroupsUserControl1.AllowSelectLeve = false;
			goodGroupsUserControl1.BackColor = Color.FromArgb(213, 228, 242);
			goodGroupsUserControl1.DataSource = null;
			goodGroupsUserControl1.Dock = DockStyle.Fill;
			goodGroupsUserControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
			goodGroupsUserControl1.Location = new Point(0, 0);
			goodGroupsUserControl1.Name = "goodGroupsUserControl1";
			goodGroupsUserControl1.RightToLeft = RightToLeft.Yes;
			goodGroupsUserControl1.SelectChildsAfterChecked = true;
			goodGroupsUserControl1.SelectedGroup = null;
			goodGroupsUserControl1.SelectedGroups = null;
			goodGroupsUserControl1.SelectedNode = null;
			goodGroupsUserControl1.ShowAllGroups = false;
			goodGroupsUserControl1.ShowClasses = false;
			goodGroupsUserControl1.ShowExcelButton = false;
			goodGroupsUserControl1.Size = new Size(200, 454);
			goodGroupsUserControl1.TabIndex = 0;
			goodGroupsUserControl1.GoodGroupNewEvent += goodGroupsUserControl1_GoodGroupNewEvent;
			goodGroupsUserControl1.GoodGroupEditEvent += goodGroupsUserControl1_GoodGroupEditEvent;
			goodGroupsUserControl1.GoodGroupDeleteEvent += goodGroupsUserControl1_GoodGroupDeleteEvent;
			// 
			// splitter1
			// 
			splitter1.BackColor = Color.Silver;
			splitter1.Dock = DockStyle.Right;
			splitter1.Location = new Point(654, 0);
			splitter1.Name = "splitter1";
			splitter1.Size = new Size(3, 454);
			splitter1.TabIndex = 5;
			splitter1.TabStop = false;
			// 
			// label3
			// 
			label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label3.AutoSize = true;
			label3.Location = new Point(433, 16);
			label3.Name = "label3";
			label3.Size = new Size(31, 13);
			label3.TabIndex = 6;
			label3.Text = "گروه:";
			// 
			// lblGroup
			// 
			lblGroup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblGroup.Location = new Point(34, 16);
			lblGroup.Name = "lblGroup";
			lblGroup.Size = new Size(393, 15);
			lblGroup.TabIndex = 7;
			lblGroup.Text = "---";
			// 
			// nebFirstCount
			// 
			nebFirstCount.AllowDot = false;
			nebFirstCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			nebFirstCount.IsForce = false;
			nebFirstCount.IsNumber = false;
			nebFirstCount.IsPhone = false;
			nebFirstCount.Location = new Point(258, 70);
			nebFirstCount.MaxLength = 30;
			nebFirstCount.Name = "nebFirstCount";
			nebFirstCount.Property = null;
			nebFirstCount.RaiseEvent = true;
			nebFirstCount.RightToLeft = RightToLeft.Yes;
			nebFirstCount.Size = new Size(170, 21);
			nebFirstCount.TabIndex = 2;
			nebFirstCount.Text = "0";
			nebFirstCount.TextAlign = HorizontalAlignment.Right;
			nebFirstCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
			nebFirstCount.TextChanged += nebFirstCount_TextChanged;
			// 
			// label4
			// 
			label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label4.AutoSize = true;
			label4.Location = new Point(432, 74);
			label4.Name = "label4";
			label4.Size = new Size(103, 13);
			label4.TabIndex = 9;
			label4.Text = "موجودی ابتدای دوره:";
			// 
			// label5
			// 
			label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label5.AutoSize = true;
			label5.Location = new Point(202, 74);
			label5.Name = "label5";
			label5.Size = new Size(31, 13);
			label5.TabIndex = 11;
			label5.Text = "مبلغ:";
			// 
			// nebPrice
			// 
			nebPrice.AllowDot = false;
			nebPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			nebPrice.Enabled = false;
			nebPrice.IsForce = false;
			nebPrice.IsNumber = false;
			nebPrice.IsPhone = false;
			nebPrice.Location = new Point(29, 71);
			nebPrice.MaxLength = 30;
			nebPrice.Name = "nebPrice";
			nebPrice.Property = null;
			nebPrice.RaiseEvent = true;
			nebPrice.RightToLeft = RightToLeft.Yes;
			nebPrice.Size = new Size(168, 21);
			nebPrice.TabIndex = 3;
			nebPrice.Text = "0";
			nebPrice.TextAlign = HorizontalAlignment.Right;
			nebPrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// cmbLocation
			// 
			cmbLocation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmbLocation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cmbLocation.AutoCompleteSource = AutoCompleteSource.ListItems;
			cmbLocation.Enabled = false;
			cmbLocation.FormattingEnabled = true;
			cmbLocation.IsForce = true;
			cmbLocation.Location = new Point(29, 101);
			cmbLocation.Name = "cmbLocation";
			cmbLocation.Property = null;
			cmbLocation.Size = new Size(168, 21);
			cmbLocation.TabIndex = 5;
			// 
			// cmbPerson
			// 
			cmbPerson.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmbPerson.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cmbPerson.AutoCompleteSource = AutoCompleteSource.ListItems;
			cmbPerson.Enabled = false;
			cmbPerson.FormattingEnabled = true;
			cmbPerson.IsForce = true;
			cmbPerson.Location = new Point(257, 97);
			cmbPerson.Name = "cmbPerson";
			cmbPerson.Property = null;
			cmbPerson.Size = new Size(170, 21);
			cmbPerson.TabIndex = 4;
			// 
			// label7
			// 
			label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label7.AutoSize = true;
			label7.Location = new Point(202, 104);
			label7.Name = "label7";
			label7.Size = new Size(32, 13);
			label7.TabIndex = 18;
			label7.Text = "محل:";
			// 
			// label6
			// 
			label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label6.AutoSize = true;
			label6.Location = new Point(432, 101);
			label6.Name = "label6";
			label6.Size = new Size(68, 13);
			label6.TabIndex = 17;
			label6.Text = "تحویل گیرنده:";
			// 
			// cmbStore
			// 
			cmbStore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmbStore.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cmbStore.AutoCompleteSource = AutoCompleteSource.ListItems;
			cmbStore.Enabled = false;
			cmbStore.FormattingEnabled = true;
			cmbStore.IsForce = true;
			cmbStore.Location = new Point(256, 124);
			cmbStore.Name = "cmbStore";
			cmbStore.Property = null;
			cmbStore.Size = new Size(170, 21);
			cmbStore.TabIndex = 6;
			// 
			// label8
			// 
			label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label8.AutoSize = true;
			label8.Location = new Point(432, 128);
			label8.Name = "label8";
			label8.Size = new Size(28, 13);
			label8.TabIndex = 315;
			label8.Text = "انبار:";
			// 
			// txtDescription
			// 
			txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			txtDescription.ChangeFocusOnEnter = true;
			txtDescription.Enabled = false;
			txtDescription.IsEnglishBox = false;
			txtDescription.IsForce = true;
			txtDescription.Location = new Point(28, 128);
			txtDescription.Multiline = true;
			txtDescription.Name = "txtDescription";
			txtDescription.Property = null;
			txtDescription.ScrollBars = ScrollBars.Both;
			txtDescription.Size = new Size(168, 44);
			txtDescription.TabIndex = 317;
			// 
			// label9
			// 
			label9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label9.AutoSize = true;
			label9.Location = new Point(202, 132);
			label9.Name = "label9";
			label9.Size = new Size(51, 13);
			label9.TabIndex = 316;
			label9.Text = "توضیحات:";
			// 
			// ChattelsGoodForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(857, 454);
			Controls.Add(splitter1);
			Controls.Add(panel1);
			Name = "ChattelsGoodForm";
			Text = "اموال";
			FormClosing += ChattelsGoodForm_FormClosing;
			Load += ChattelsGoodForm_Load;
			Controls.SetChildIndex(panel1, 0);
			Controls.SetChildIndex(splitter1, 0);
			Controls.SetChildIndex(toolbar1, 0);
			Controls.SetChildIndex(pnlTop, 0);
			Controls.SetChildIndex(splitter, 0);
			Controls.SetChildIndex(pnlBottom, 0);
			pnlControls.ResumeLayout(false);
			pnlControls.PerformLayout();
			pnlBottom.ResumeLayout(false);
			pnlTop.ResumeLayout(false);
			panel1.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
