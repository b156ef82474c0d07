/*
 * A screen for viewing, adding, editing and deleting outlay records, built on a base form that
 * supplies toolbar1, the grid and the panels. Refresh fills the grid from
 * OutlaysClass.GetAllOutlay when the user may select outlays, shapes the columns once, and returns
 * to None mode. Moving to a row copies its ID, name and profit-and-loss flag into the edit panel.
 * Edit or a double-click also enters Edit mode. Save inserts or updates according to the toolbar
 * mode, then refreshes. Only one form exists at a time: the static Constructor hands it out and
 * OnClosed clears it.
 */
using System;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Drawing;
using ValvoTo.Properties;

namespace ValvoTo.Forms.DebtorCreditorNotic
{
	public class ManageOutlaysForm : BaseInfoForInheritForm
	{
		/// <summary>
		/// Shared instance returned by Constructor; OnClosed disposes it and sets it back to null
		/// so the next call builds a new form.
		/// </summary>
		private static ManageOutlaysForm _manageOutlaysFormInstance;
		private Guid _selectedRowID;
		private System.ComponentModel.IContainer components;
		private Label label1;
		private UserControls.Engin.MyTextBoxUserControl txtOutlayName;
		private Label lblNotPermissionForUsers;
		private UserControls.Engin.MyCheckedBoxUserControl chkCalculateInProfitAndLoss;
		/// <summary>
		/// Every read of the getter with no row selected shows a warning while
		/// _showSelectOutlaysMessage is true, so a read in Delete, Save or DoEdit(true) can pop up
		/// the message.
		/// </summary>
		private Guid SelectedRowID
		{
			get
			{
				if (_selectedRowID == Guid.Empty && _showSelectOutlaysMessage)
				{
					MyMessageBox.Show("لطفا ابتدا آیتم مورد نظر را انتخاب نمایید", "آیتم نامشخص است", MyMessageBoxIcon.Warning);
				}
				return _selectedRowID;
			}
			set { _selectedRowID = value; }
		}
		/// <summary>
		/// The grid click and selection handlers set this false around DoEdit, so that a passive
		/// row change never shows the no-selection warning.
		/// </summary>
		private bool _showSelectOutlaysMessage = true;
		/// <summary>
		/// Cleared during refresh so the selection changes caused by resetting the data source
		/// don't run DoEdit on rows that are being replaced.
		/// </summary>
		private bool _bRaiseEvent = true;

		/// <summary>
		/// Row double-click is wired in InitializeComponent; selection and mouse click are hooked
		/// here. Print is hidden after the designer has made it visible.
		/// </summary>
		public ManageOutlaysForm(bool showchkCalculateInProfitAndLoss)
		{
			InitializeComponent();

			chkCalculateInProfitAndLoss.Visible = showchkCalculateInProfitAndLoss;
			toolbar1.PrintButtonVisible = false;
			extendedGridEXView1.MainGridEX.SelectionChanged += extendedGridEXView1_SelectionChanged;
			extendedGridEXView1.MainGridEX.MouseClick += extendedGridEXView1_MouseClick;
		}

		/// <summary>
		/// The flag only takes effect when the form is first built; while an instance exists, later
		/// calls activate it and ignore the argument.
		/// </summary>
		public static ManageOutlaysForm Constructor(bool showchkCalculateInProfitAndLoss)
		{
			if (_manageOutlaysFormInstance == null)
			{
				_manageOutlaysFormInstance = new ManageOutlaysForm(showchkCalculateInProfitAndLoss);
			}
			else
			{
				_manageOutlaysFormInstance.Activate();
			}
			return _manageOutlaysFormInstance;
		}

		/// <summary>
		/// Loading triggers a refresh, which fills the grid and leaves the form in None mode with
		/// the panel disabled.
		/// </summary>
		private void ManageOutlaysForm_Load(object sender, EventArgs e)
		{
			toolbar1.RaiseRefreshEvent();
		}

		private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
		{
			_bRaiseEvent = false;
			if (Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.Outlays).AllowSelect)
			{
				lblNotPermissionForUsers.Visible = false;
				extendedGridEXView1.Visible = true;
				extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
				extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
				extendedGridEXView1.SetDataSource(Classes.DebtorCreditorNotic.OutlaysClass.GetAllOutlay(), true);
				// Column setup runs only while the grid has no stored layout. Every column is
				// hidden first, and int or long columns get grouping and far alignment, so 1234567
				// shows as 1,234,567 while 0 shows blank under "#,#".
				if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
				{
					foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
					{
						if (col.Type == typeof(long) || col.Type == typeof(int))
						{
							col.FormatMode = FormatMode.UseStringFormat;
							col.TextAlignment = TextAlignment.Far;
							col.FormatString = "{0:#,#}";
						}
						col.Visible = false;
					}

					// Counts the columns made visible, so OutlayName comes first and
					// CalCulateInProfitAndLoss second. If one is missing, the other takes position
					// 0.
					int position = 0;

					if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.DebtorCreditorNotic.OutlaysClass.Fields.OutlayName.ToString()] != null)
					{
						extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.DebtorCreditorNotic.OutlaysClass.Fields.OutlayName.ToString()].Caption = "عنوان هزینه";
						extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.DebtorCreditorNotic.OutlaysClass.Fields.OutlayName.ToString()].Position = position;
						extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.DebtorCreditorNotic.OutlaysClass.Fields.OutlayName.ToString()].Visible = true;
						position++;
					}

					if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.DebtorCreditorNotic.OutlaysClass.Fields.CalCulateInProfitAndLoss.ToString()] != null)
					{
						extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.DebtorCreditorNotic.OutlaysClass.Fields.CalCulateInProfitAndLoss.ToString()].Caption = "در سود و زیان محاسبه شود";
						extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.DebtorCreditorNotic.OutlaysClass.Fields.CalCulateInProfitAndLoss.ToString()].Position = position;
						extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.DebtorCreditorNotic.OutlaysClass.Fields.CalCulateInProfitAndLoss.ToString()].Visible = true;
						position++;
					}

					// Sizes columns to the cells shown and their headers instead of stretching
					// them to the grid width.
					extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
					extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
					extendedGridEXView1.MainGridEX.AutoSizeColumns();
				}
			}
			else
			{
				extendedGridEXView1.Visible = false;
				lblNotPermissionForUsers.Visible = true;
			}
			_bRaiseEvent = true;
			// None mode disables and clears the panel, resetting the check box to checked.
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
			// The ID cell's text is parsed into a Guid; with no current row or no ID column the
			// selection is cleared.
			if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Table.Columns[Classes.DebtorCreditorNotic.OutlaysClass.Fields.ID.ToString()] != null)
			{
				SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[Classes.DebtorCreditorNotic.OutlaysClass.Fields.ID.ToString()].Value.ToString());
			}
			else
			{
				SelectedRowID = Guid.Empty;
			}
			// When nothing is selected, the getter's warning shows and the confirmation is
			// skipped.
			if (SelectedRowID != Guid.Empty && MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("هزینه"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
			{
				MethodReturn deleteResult = Classes.DebtorCreditorNotic.OutlaysClass.Delete(SelectedRowID);
				if (deleteResult.WorkProperly)
				{
					// Delete mode clears the panel before the refresh reloads the grid. The
					// selection is then cleared so that a later Save can't update the removed row.
					SetMode(ToolbarMode.Delete);
					toolbar1.RaiseRefreshEvent();
					SelectedRowID = Guid.Empty;
				}
				else
				{
					if (!string.IsNullOrEmpty(deleteResult.Message))
					{
						MyMessageBox.Show(deleteResult.Message, "خطا", MyMessageBoxIcon.Error);
					}
					else
					{
						MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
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
				// Insert runs in New mode and Update in Edit mode, and Update only runs when a row
				// is selected.
				MethodReturn saveResult = new MethodReturn();
				if (toolbar1.Mode == ToolbarMode.New)
				{
					saveResult = Classes.DebtorCreditorNotic.OutlaysClass.Insert(txtOutlayName.Text, chkCalculateInProfitAndLoss.Checked);
				}
				if (toolbar1.Mode == ToolbarMode.Edit)
				{
					if (SelectedRowID != Guid.Empty)
					{
						saveResult = Classes.DebtorCreditorNotic.OutlaysClass.Update(SelectedRowID, txtOutlayName.Text, chkCalculateInProfitAndLoss.Checked);
					}
				}
				if (saveResult.WorkProperly)
				{
					toolbar1.RaiseRefreshEvent();
					// Looks for the row whose ID equals the returned InsertedRowID and moves to
					// it. Any failure in the cast or lookup is swallowed, leaving the grid where
					// the refresh put it.
					try
					{
						for (int index = 0; index < extendedGridEXView1.MainGridEX.RowCount; index++)
						{
							if ((Guid)extendedGridEXView1.MainGridEX.GetRow(index).Cells[Classes.DebtorCreditorNotic.OutlaysClass.Fields.ID.ToString()].Value == saveResult.InsertedRowID)
							{
								extendedGridEXView1.MoveTo(index);
								break;
							}
						}
					}
					catch { }
					SetMode(ToolbarMode.Saved);
				}
				else
				{
					if (!string.IsNullOrEmpty(saveResult.Message))
					{
						MyMessageBox.Show(saveResult.Message, "خطا", MyMessageBoxIcon.Error);
					}
					else
					{
						MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
					}
				}
			}
		}

		private void toolbar1_HelpButtonClick(object obj, EventArgs e)
		{
		}

		private void toolbar1_ExitButtonClick(object obj, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Clicking a row fills the panel without changing mode and without the no-selection
		/// warning.
		/// </summary>
		private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
		{
			_showSelectOutlaysMessage = false;
			DoEdit(false);
			_showSelectOutlaysMessage = true;
		}

		private void extendedGridEXView1_SelectionChanged(object sender, EventArgs e)
		{
			if (!_bRaiseEvent) return;
			_showSelectOutlaysMessage = false;
			DoEdit(false);
			_showSelectOutlaysMessage = true;
		}

		private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			DoEdit(true);
		}

		/// <summary>
		/// Enter in the name box acts as the toolbar's Save.
		/// </summary>
		private void txtOutlayName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				toolbar1.RaiseSaveEvent();
			}
		}

		private void ManageOutlaysForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// If the toolbar doesn't yet allow exit, the exit event is raised with the close
			// reason. The close is cancelled if exit is still not allowed afterwards.
			if (!toolbar1.AllowExit)
			{
				toolbar1.RaiseExitEvent(e.CloseReason);
			}
			e.Cancel = !toolbar1.AllowExit;
		}

		/// <summary>
		/// Fills the name box and check box from the current row. With setMode true it also enters
		/// Edit mode, but only when a row is selected.
		/// </summary>
		private void DoEdit(bool setMode)
		{
			if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Table.Columns[Classes.DebtorCreditorNotic.OutlaysClass.Fields.ID.ToString()] != null)
			{
				SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[Classes.DebtorCreditorNotic.OutlaysClass.Fields.ID.ToString()].Value.ToString());
			}
			else
			{
				SelectedRowID = Guid.Empty;
			}
			if (SelectedRowID != Guid.Empty)
			{
				txtOutlayName.Text = extendedGridEXView1.MainGridEX.CurrentRow.Cells[Classes.DebtorCreditorNotic.OutlaysClass.Fields.OutlayName.ToString()].Value.ToString();
				bool calculateInProfitAndLoss;
				// A value that doesn't parse as a boolean leaves calculateInProfitAndLoss false, so the box shows
				// unchecked.
				bool.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[Classes.DebtorCreditorNotic.OutlaysClass.Fields.CalCulateInProfitAndLoss.ToString()].Value.ToString(), out calculateInProfitAndLoss);
				chkCalculateInProfitAndLoss.Checked = calculateInProfitAndLoss;
				if (setMode)
				{
					SetMode(ToolbarMode.Edit);
				}
			}
		}

		/// <summary>
		/// Only an empty name blocks saving, and it does so silently; a name of spaces passes.
		/// </summary>
		private bool AllowSave()
		{
			if (txtOutlayName.Text == string.Empty)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the toolbar mode first, then enables or disables the panel and grid. New and Edit
		/// lock the grid so the selection can't change mid-edit.
		/// </summary>
		private void SetMode(ToolbarMode toolbarMode)
		{
			toolbar1.Mode = toolbarMode;
			bool cleanAllControls = false;

			switch (toolbarMode)
			{
				case ToolbarMode.New:
					cleanAllControls = true;
					pnlControls.Enabled = true;
					txtOutlayName.Focus();
					toolbar1.EditButtonEnabled = false;
					extendedGridEXView1.Enabled = false;
					txtOutlayName.Enabled = true;
					break;
				case ToolbarMode.Edit:
					pnlControls.Enabled = true;
					txtOutlayName.Focus();
					extendedGridEXView1.Enabled = false;
					toolbar1.EditButtonEnabled = false;
					break;
				case ToolbarMode.None:
				case ToolbarMode.Cancel:
				case ToolbarMode.Delete:
				case ToolbarMode.Saved:
					cleanAllControls = true;
					pnlControls.Enabled = false;
					toolbar1.EditButtonEnabled = true;
					extendedGridEXView1.Enabled = true;
					break;
			}

			// Clearing resets the check box to checked and empties only the text and number boxes
			// in pnlControls.
			if (cleanAllControls)
			{
				chkCalculateInProfitAndLoss.Checked = true;
				foreach (Control control in pnlControls.Controls)
				{
					if (control is UserControls.Engin.MyTextBoxUserControl || control is UserControls.Engin.MyNumberEditBoxUserControl)
					{
						control.Text = string.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Disposes the shared instance and clears the static field so that Constructor creates a
		/// fresh form next time.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (_manageOutlaysFormInstance != null)
			{
				_manageOutlaysFormInstance.Dispose(true);
			}
			_manageOutlaysFormInstance = null;
			base.OnClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: wires the toolbar buttons, row double-click, Load and FormClosing, and
		/// places the edit controls in pnlControls and the permission label over the grid area.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.txtOutlayName = new UserControls.Engin.MyTextBoxUserControl();
			this.lblNotPermissionForUsers = new Label();
			this.chkCalculateInProfitAndLoss = new UserControls.Engin.MyCheckedBoxUserControl();
			this.pnlControls.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.pnlTop.SuspendLayout();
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
			this.toolbar1.Size = new Size(620, 37);
			this.toolbar1.NewButtonClick += this.toolbar1_NewButtonClick;
			this.toolbar1.EditButtonClick += this.toolbar1_EditButtonClick;
			this.toolbar1.CancelButtonClick += this.toolbar1_CancelButtonClick;
			this.toolbar1.DeleteButtonClick += this.toolbar1_DeleteButtonClick;
			this.toolbar1.SaveButtonClick += this.toolbar1_SaveButtonClick;
			this.toolbar1.RefreshButtonClick += this.toolbar1_RefreshButtonClick;
			this.toolbar1.ExitButtonClick += this.toolbar1_ExitButtonClick;
			this.toolbar1.HelpButtonClick += this.toolbar1_HelpButtonClick;
			// 
			// extendedGridEXView1
			// 
			this.extendedGridEXView1.ShowCommandBar = true;
			this.extendedGridEXView1.Size = new Size(620, 322);
			this.extendedGridEXView1.RowDoubleClick += this.extendedGridEXView1_RowDoubleClick;
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.chkCalculateInProfitAndLoss);
			this.pnlControls.Controls.Add(this.label1);
			this.pnlControls.Controls.Add(this.txtOutlayName);
			this.pnlControls.Location = new Point(389, 2);
			this.pnlControls.Size = new Size(231, 64);
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.lblNotPermissionForUsers);
			this.pnlBottom.Location = new Point(0, 108);
			this.pnlBottom.Size = new Size(620, 322);
			this.pnlBottom.Controls.SetChildIndex(this.lblNotPermissionForUsers, 0);
			this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
			// 
			// pnlTop
			// 
			this.pnlTop.Size = new Size(620, 68);
			// 
			// splitter
			// 
			this.splitter.Location = new Point(0, 105);
			this.splitter.Size = new Size(620, 3);
			// 
			// lblWall
			// 
			this.lblWall.Location = new Point(12, 6);
			this.lblWall.Size = new Size(400, 40);
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(180, 17);
			this.label1.Name = "label1";
			this.label1.Size = new Size(37, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "هزینه:";
			// 
			// txtOutlayName
			// 
			this.txtOutlayName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.txtOutlayName.IsEnglishBox = false;
			this.txtOutlayName.IsForce = true;
			this.txtOutlayName.Location = new Point(24, 14);
			this.txtOutlayName.Name = "txtOutlayName";
			this.txtOutlayName.Property = null;
			this.txtOutlayName.Size = new Size(150, 21);
			this.txtOutlayName.TabIndex = 4;
			this.txtOutlayName.KeyDown += this.txtOutlayName_KeyDown;
			// 
			// lblNotPermissionForUsers
			// 
			this.lblNotPermissionForUsers.BackColor = Color.White;
			this.lblNotPermissionForUsers.Dock = DockStyle.Fill;
			this.lblNotPermissionForUsers.Location = new Point(0, 0);
			this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
			this.lblNotPermissionForUsers.Size = new Size(620, 322);
			this.lblNotPermissionForUsers.TabIndex = 11;
			this.lblNotPermissionForUsers.Text = "شما اجازه دیدن لیست هزینه ها را ندارید";
			this.lblNotPermissionForUsers.TextAlign = ContentAlignment.MiddleCenter;
			this.lblNotPermissionForUsers.Visible = false;
			// 
			// chkCalculateInProfitAndLoss
			// 
			this.chkCalculateInProfitAndLoss.AutoSize = true;
			this.chkCalculateInProfitAndLoss.Checked = true;
			this.chkCalculateInProfitAndLoss.CheckState = CheckState.Checked;
			this.chkCalculateInProfitAndLoss.Location = new Point(23, 41);
			this.chkCalculateInProfitAndLoss.Name = "chkCalculateInProfitAndLoss";
			this.chkCalculateInProfitAndLoss.Property = null;
			this.chkCalculateInProfitAndLoss.Size = new Size(151, 17);
			this.chkCalculateInProfitAndLoss.TabIndex = 6;
			this.chkCalculateInProfitAndLoss.Text = "در سود و زیان محاسبه شود";
			this.chkCalculateInProfitAndLoss.UseVisualStyleBackColor = true;
			// 
			// ManageOutlaysForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(620, 430);
			this.Name = "ManageOutlaysForm";
			this.Text = "هزینه ها";
			this.FormClosing += this.ManageOutlaysForm_FormClosing;
			this.Load += this.ManageOutlaysForm_Load;
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.pnlBottom.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
