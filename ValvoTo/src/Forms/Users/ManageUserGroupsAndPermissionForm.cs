/*
 * Manages user groups in one window: a grid lists the groups, a name box and a permissions control
 * edit the chosen group, and a second grid shows that group's users. Toolbar events drive SetMode,
 * which enables or locks the name box, the groups grid and permissions editing, while DoEdit fills
 * the edit area from the grid's current row. The handlers share the cached group ID in
 * _selectedRowID, read through GetSelectedRowID, and two flags that quiet the no-selection warning
 * and the SelectionChanged handler during changes made in code. Save writes the group row first
 * and then its permissions. Delete and Save reload the grid when they succeed. Constructor hands
 * out one instance held in a static field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Users
{
    public class ManageUserGroupsAndPermissionForm : ForInheritForm
    {
        /// <summary>
        /// Callers set this to false around calls where having no selected row is normal, so
        /// GetSelectedRowID returns Guid.Empty without a warning. They must set it back to true
        /// afterwards.
        /// </summary>
        private bool _showSelectGroupMessage = true;
        /// <summary>
        /// Static, so Constructor and OnClosed share it across the whole application.
        /// </summary>
        private static ManageUserGroupsAndPermissionForm _userGroupsAndPermissionFormInstance;

        /// <summary>
        /// Only the refresh handler turns this off. If it were left false, selection changes would
        /// stop updating the name box and the users grid.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// Backing field for GetSelectedRowID. Guid.Empty means nothing is cached.
        /// </summary>
        private Guid _selectedRowID;

        /// <summary>
        /// Caches the current group's ID. A null row gives Guid.Empty, with a warning unless
        /// _showSelectGroupMessage is false. The cache is cleared by SelectionChanged and by
        /// SetMode, except in Edit mode.
        /// </summary>
        private Guid GetSelectedRowID
        {
            get
            {
                // A cached ID wins even if the grid's current row has moved. Only clearing the
                // field makes the getter read the grid again.
                if (_selectedRowID != Guid.Empty) return _selectedRowID;
                if (grxShowGroups.CurrentRow != null)
                    if (grxShowGroups.CurrentRow.Cells[UserGroupsClass.Fields.UserGroupID.ToString()] != null)
                    {
                        // The cell value must format as a GUID string, or the Guid constructor
                        // throws.
                        _selectedRowID = new Guid(grxShowGroups.CurrentRow.Cells[UserGroupsClass.Fields.UserGroupID.ToString()].Value.ToString());
                        // Side effect: the first read after the cache is cleared loads this
                        // group's permissions into the permissions control.
                        showClassForSetPermissionsUserControl1.UserGroupID(_selectedRowID, false);
                        return _selectedRowID;
                    }

                if (_showSelectGroupMessage)
                    MyMessageBox.Show(MyStrings.Default.PleaseSelectUserOrGoodGroup, "ویرایش گروه",
                        MyMessageBoxIcon.Warning);
                // Empty is never cached as a real ID, so the next read looks at the grid again.
                _selectedRowID = Guid.Empty;
                return _selectedRowID;
            }
        }

        /// <summary>
        /// Builds the designer controls only. The grid is filled by the load handler.
        /// </summary>
        public ManageUserGroupsAndPermissionForm()
        {
            InitializeComponent();
        }

        #region Constructor

        /// <summary>
        /// Returns the single open instance, or activates it if it already exists. OnClosed clears
        /// the field so the next call builds a new form.
        /// </summary>
        public static ManageUserGroupsAndPermissionForm Constructor()
        {
            if (_userGroupsAndPermissionFormInstance == null)
                _userGroupsAndPermissionFormInstance = new ManageUserGroupsAndPermissionForm();
            else
                _userGroupsAndPermissionFormInstance.Activate();
            return _userGroupsAndPermissionFormInstance;
        }

        #endregion

        #region FormEvents

        private void UserGroupsAndPermissionForm_Load(object sender, EventArgs e)
        {
            // Fill the grid first so DoEdit has a current row. The message is suppressed because
            // an empty grid on load is not a user error.
            toolbar1.RaiseRefreshEvent();
            _showSelectGroupMessage = false;
            DoEdit(false);
            _showSelectGroupMessage = true;
        }

        #endregion

        #region ToolbarEvents

        /// <summary>
        /// Only switches the mode. The insert itself happens in the save handler, which checks
        /// toolbar1.Mode for New.
        /// </summary>
        private void toolbarUserControl1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        private void toolbarUserControl1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }

        /// <summary>
        /// SetMode(Cancel) clears the cache and the fields first, so DoEdit then reads the grid's
        /// current row again and shows it read-only.
        /// </summary>
        private void toolbarUserControl1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
            DoEdit(false);
        }

        /// <summary>
        /// With no current row, GetSelectedRowID warns and returns Empty, so no confirmation is
        /// shown.
        /// </summary>
        private void toolbarUserControl1_DeleteButtonClick(object obj, EventArgs e)
        {
            if (GetSelectedRowID != Guid.Empty)
                if (MyMessageBox.Show(ValvoToUtilityClass.GetDeleteMessage("گروه"), "حذف",
                    MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The cached ID is read again here, so it is the same group that was confirmed
                    // above.
                    var methodReturn = UserGroupsClass.Delete(GetSelectedRowID);
                    // Delete mode clears the cache and the edit area before the refresh reloads
                    // the groups.
                    if (methodReturn.WorkProperly)
                    {
                        SetMode(ToolbarMode.Delete);
                        toolbar1.RaiseRefreshEvent();
                    }
                    else
                    {
                        // Falls back to a generic text when the failure carries no message.
                        if (!string.IsNullOrEmpty(methodReturn.Message))
                            MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }
                }
        }

        private void toolbarUserControl1_SaveButtonClick(object obj, EventArgs e)
        {
            // A name of only whitespace counts as blank. Nothing is written and the mode is left
            // unchanged.
            if (txtGroupName.Text.Trim() == string.Empty)
            {
                txtGroupName.CheckForcing();
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull,
                    MyMessageBoxIcon.Warning);
                return;
            }

            // If neither branch below runs, the outcome rests on this fresh object's WorkProperly
            // value.
            var methodReturn = new MethodReturn();

            if (toolbar1.Mode == ToolbarMode.New)
            {
                // The untrimmed text is passed. Only the blank check above trims it.
                methodReturn = UserGroupsClass.Insert(txtGroupName.Text);
                // The new row's ID must reach the permissions control before Save below, or
                // permissions would be written for no group.
                showClassForSetPermissionsUserControl1.UserGroupID(methodReturn.InsertedRowID, true);
            }

            // Edit mode keeps _selectedRowID, because SetMode(Edit) does not clear it. This update
            // targets the group that was open for editing.
            if (toolbar1.Mode == ToolbarMode.Edit && GetSelectedRowID != Guid.Empty)
                methodReturn = UserGroupsClass.Update(GetSelectedRowID, txtGroupName.Text);

            // Permissions are saved only after the group row itself was written. A permissions
            // failure marks the whole save failed and carries its message.
            if (methodReturn.WorkProperly)
            {
                var mr = new MethodReturn();
                mr = showClassForSetPermissionsUserControl1.Save();
                if (!mr.WorkProperly)
                {
                    methodReturn.WorkProperly = false;
                    methodReturn.Message = mr.Message;
                }
            }

            // The refresh ends in None mode, and SetMode(Saved) then resets the same controls once
            // more.
            if (methodReturn.WorkProperly)
            {
                toolbar1.RaiseRefreshEvent();
                SetMode(ToolbarMode.Saved);
            }
            else
            {
                if (!string.IsNullOrEmpty(methodReturn.Message))
                    MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                else
                    MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        private void toolbarUserControl1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Rebinding fires SelectionChanged. The flag stops those events from clearing the
            // cache and reloading mid-rebind.
            _bRaiseEvent = false;
            // RetrieveStructure rebuilds the columns from the new source, so the column changes
            // below must come after it.
            grxShowGroups.DataSource = UserGroupsClass.GetAllGroups();
            grxShowGroups.RetrieveStructure();

            // Columns are looked up by the UserGroupsClass field names. A missing column is
            // skipped rather than throwing.
            if (grxShowGroups.RootTable != null)
            {
                if (grxShowGroups.RootTable.Columns[UserGroupsClass.Fields.UserGroupID.ToString()] != null)
                    grxShowGroups.RootTable.Columns[UserGroupsClass.Fields.UserGroupID.ToString()].Visible = false;
                if (grxShowGroups.RootTable.Columns[UserGroupsClass.Fields.GroupName.ToString()] != null)
                    grxShowGroups.RootTable.Columns[UserGroupsClass.Fields.GroupName.ToString()].Caption =
                        "گروه های کاربری";
            }

            _bRaiseEvent = true;

            // None mode clears the selection, the name box and the permissions, so nothing stays
            // shown from before the refresh.
            SetMode(ToolbarMode.None);
        }

        /// <summary>
        /// Each click creates a new help form, and no reference to it is kept.
        /// </summary>
        private void toolbarUserControl1_HelpButtonClick(object obj, EventArgs e)
        {
            var helpForm = new UsersGroupHelpForm();
            helpForm.Show();
        }

        /// <summary>
        /// Close passes through the FormClosing handler, which can cancel it.
        /// </summary>
        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Row Events

        private void grxShowGroups_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            DoEdit(true);
        }

        #endregion

        #region Other Events

        /// <summary>
        /// Every activation focuses the groups grid, including the Activate call Constructor makes
        /// on an existing instance.
        /// </summary>
        private void UserGroupsAndPermissionForm_Activated(object sender, EventArgs e)
        {
            grxShowGroups.Focus();
        }

        private void txtGroupName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) in the name box acts as the Save button.
            if (e.KeyChar == 13) toolbar1.RaiseSaveEvent();
        }

        private void grxShowGroups_SelectionChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
                return;
            // Drop the cached ID so GetSelectedRowID reads the newly selected row.
            _selectedRowID = Guid.Empty;
            DoEdit(false);
        }

        private void grxShowGroups_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on empty grid space has no row, so the warning is suppressed.
            _showSelectGroupMessage = false;
            DoEdit(false);
            _showSelectGroupMessage = true;
        }

        private void UserGroupsAndPermissionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toolbar decides whether closing is allowed. RaiseExitEvent gets the chance to
            // set AllowExit before the close is cancelled or let through.
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);

            e.Cancel = !toolbar1.AllowExit;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Shows the current group's name and members. setMode is true only for explicit edit
        /// requests (Edit button, double-click). Selection alone just displays.
        /// </summary>
        private void DoEdit(bool setMode)
        {
            if (GetSelectedRowID != Guid.Empty)
            {
                txtGroupName.Text = grxShowGroups.CurrentRow.Cells[UserGroupsClass.Fields.GroupName.ToString()]
                    .Value.ToString();
                if (setMode)
                    SetMode(ToolbarMode.Edit);

                // SetGrid is given both the users grid and lblNotPermissionForUsers. The label
                // fills the same panel and starts hidden.
                UsersClass.SetGrid(GetSelectedRowID, grxShowUsers, lblNotPermissionForUsers);
            }
        }

        /// <summary>
        /// The toolbar's Mode is set before the controls are adjusted. The save handler reads it
        /// back to choose between insert and update.
        /// </summary>
        private void SetMode(ToolbarMode toolbarMode)
        {
            toolbar1.Mode = toolbarMode;
            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    // Clear the cache so a new group never reuses the previously selected ID.
                    _selectedRowID = Guid.Empty;
                    txtGroupName.Enabled = true;
                    txtGroupName.Text = string.Empty;
                    showClassForSetPermissionsUserControl1.Clear();
                    showClassForSetPermissionsUserControl1.JustShow = false;
                    // The groups grid is disabled while entering or editing, so the selection
                    // cannot change under the pending save.
                    grxShowGroups.Enabled = false;
                    txtGroupName.Focus();
                    grxShowUsers.MainGridEX.DataSource = null;
                    break;
                // Unlike the other branches, Edit keeps _selectedRowID and the loaded permissions,
                // so the group on screen stays the target of Save.
                case ToolbarMode.Edit:
                    txtGroupName.Enabled = true;
                    showClassForSetPermissionsUserControl1.JustShow = false;
                    grxShowGroups.Enabled = false;
                    // Edit is re-enabled only by the None/Cancel/Delete/Saved branch.
                    toolbar1.EditButtonEnabled = false;
                    txtGroupName.Focus();
                    break;
                // All four reset modes share this branch. Clearing the cache here makes the next
                // read of GetSelectedRowID take the grid's current row again.
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    _selectedRowID = Guid.Empty;
                    txtGroupName.Enabled = false;
                    txtGroupName.Text = string.Empty;
                    showClassForSetPermissionsUserControl1.Clear();
                    showClassForSetPermissionsUserControl1.JustShow = true;
                    grxShowGroups.Enabled = true;
                    grxShowUsers.MainGridEX.DataSource = null;
                    toolbar1.EditButtonEnabled = true;
                    grxShowGroups.Focus();
                    break;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes whatever instance the static field holds, then clears the field before the base
        /// handler runs.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_userGroupsAndPermissionFormInstance != null)
                _userGroupsAndPermissionFormInstance.Dispose(true);
            // Clearing the static field lets Constructor create a fresh form after this one
            // closes.
            _userGroupsAndPermissionFormInstance = null;

            base.OnClosed(e);
        }

        /// <summary>
        /// Releases the designer's components container, if any, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region AutomaticCreatedCodes

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UserControls.Global.ToolbarUserControl toolbar1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Janus.Windows.GridEX.GridEX grxShowGroups;
        private System.Windows.Forms.Label label1;
        private MyTextBoxUserControl txtGroupName;
        private UserControls.Users.ShowClassForSetPermissionsUserControl showClassForSetPermissionsUserControl1;
        private Label label2;
        private SplitContainer splitContainer2;
        private Label label3;
        private Label lblNotPermissionForUsers;
        /// <summary>
        /// Shares its panel with lblNotPermissionForUsers. Both are docked to fill the panel.
        /// </summary>
        private ExtendedGridEX.ExtendedGridEXView grxShowUsers;
        private Panel panel1;

        /// <summary>
        /// Creates the controls and lays them out in two nested split containers: the groups grid
        /// on one side, and the toolbar, name panel and permissions/users split on the other. It
        /// also wires every event handler above. The toolbar starts in None mode with AllowExit
        /// false, so FormClosing calls RaiseExitEvent before any close. Save and Cancel start
        /// disabled, and the groups grid does not allow editing. Layout stays suspended until all
        /// properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ManageUserGroupsAndPermissionForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grxShowGroups = new Janus.Windows.GridEX.GridEX();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.showClassForSetPermissionsUserControl1 =
                new ValvoTo.UserControls.Users.ShowClassForSetPermissionsUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.grxShowUsers = new ExtendedGridEX.ExtendedGridEXView();
            this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGroupName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grxShowGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // splitContainer1
            this.splitContainer1.BackColor = System.Drawing.Color.Silver;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // splitContainer1.Panel1
            this.splitContainer1.Panel1.Controls.Add(this.grxShowGroups);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // splitContainer1.Panel2
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))),
                ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.toolbar1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(650, 390);
            this.splitContainer1.SplitterDistance = 155;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 1;
            // grxShowGroups
            this.grxShowGroups.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxShowGroups.ColumnAutoResize = true;
            this.grxShowGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxShowGroups.FocusCellFormatStyle.BackColor = Color.FromArgb((byte)174, (byte)196, (byte)232);
            this.grxShowGroups.GroupByBoxVisible = false;
            this.grxShowGroups.Location = new System.Drawing.Point(0, 0);
            this.grxShowGroups.Name = "grxShowGroups";
            this.grxShowGroups.Size = new System.Drawing.Size(155, 390);
            this.grxShowGroups.TabIndex = 0;
            this.grxShowGroups.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grxShowGroups.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.grxShowGroups_RowDoubleClick);
            this.grxShowGroups.SelectionChanged += new System.EventHandler(this.grxShowGroups_SelectionChanged);
            this.grxShowGroups.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grxShowGroups_MouseClick);
            // splitContainer2
            this.splitContainer2.BackColor = System.Drawing.Color.Silver;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 69);
            this.splitContainer2.Name = "splitContainer2";
            // splitContainer2.Panel1
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))),
                ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer2.Panel1.Controls.Add(this.showClassForSetPermissionsUserControl1);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // splitContainer2.Panel2
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))),
                ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.splitContainer2.Panel2.Controls.Add(this.grxShowUsers);
            this.splitContainer2.Panel2.Controls.Add(this.lblNotPermissionForUsers);
            this.splitContainer2.Panel2.Controls.Add(this.label3);
            this.splitContainer2.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer2.Size = new System.Drawing.Size(492, 321);
            this.splitContainer2.SplitterDistance = 162;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 4;
            // showClassForSetPermissionsUserControl1
            this.showClassForSetPermissionsUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))),
                0xE4, 0xF2);
            this.showClassForSetPermissionsUserControl1.ClassesName =
                ValvoTo.ClassesNameEnum.None;
            this.showClassForSetPermissionsUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showClassForSetPermissionsUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.showClassForSetPermissionsUserControl1.JustShow = false;
            this.showClassForSetPermissionsUserControl1.Location = new System.Drawing.Point(0, 25);
            this.showClassForSetPermissionsUserControl1.Name = "showClassForSetPermissionsUserControl1";
            this.showClassForSetPermissionsUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showClassForSetPermissionsUserControl1.Size = new System.Drawing.Size(162, 296);
            this.showClassForSetPermissionsUserControl1.TabIndex = 0;
            // label2
            this.label2.BackColor = System.Drawing.Color.Blue;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 25);
            this.label2.TabIndex = 3;
            this.label2.Text = "تعیین سطح دسترسی";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // grxShowUsers
            this.grxShowUsers.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxShowUsers.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grxShowUsers.BackColor = System.Drawing.SystemColors.Window;
            this.grxShowUsers.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxShowUsers.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxShowUsers.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxShowUsers.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxShowUsers.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxShowUsers.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxShowUsers.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxShowUsers.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.grxShowUsers.ConvertDateTimeInShow = true;
            this.grxShowUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grxShowUsers.FilterEditorVisible = false;
            this.grxShowUsers.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.grxShowUsers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grxShowUsers.GroupByBoxVisible = false;
            this.grxShowUsers.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.grxShowUsers.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grxShowUsers.Location = new System.Drawing.Point(0, 25);
            this.grxShowUsers.Name = "grxShowUsers";
            this.grxShowUsers.PageFooterCenterText = "";
            this.grxShowUsers.PageHeaderCenterText = "";
            this.grxShowUsers.PageHeaderLeftText = "";
            this.grxShowUsers.PageHeaderRightText = "";
            this.grxShowUsers.PrintCount = ((short)(1));
            this.grxShowUsers.PrinterSetting = null;
            this.grxShowUsers.PrintPageNumber = true;
            this.grxShowUsers.SetLayoutAuto = true;
            this.grxShowUsers.ShowBuiltInRowNumberChildColumn = true;
            this.grxShowUsers.ShowBuiltInRowNumberColumn = true;
            this.grxShowUsers.ShowCommandBar = false;
            this.grxShowUsers.ShowTimeInDateTimeColumns = false;
            this.grxShowUsers.Size = new System.Drawing.Size(327, 296);
            this.grxShowUsers.TabIndex = 0;
            this.grxShowUsers.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // lblNotPermissionForUsers
            this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
            this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 25);
            this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            this.lblNotPermissionForUsers.Size = new System.Drawing.Size(327, 296);
            this.lblNotPermissionForUsers.TabIndex = 6;
            this.lblNotPermissionForUsers.Text = "شما اجازه دیدن کاربران را ندارید";
            this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotPermissionForUsers.Visible = false;
            // label3
            this.label3.BackColor = System.Drawing.Color.Blue;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(327, 25);
            this.label3.TabIndex = 4;
            this.label3.Text = "کاربران عضو";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label1
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top |
                                                                       System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(433, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "نام گروه:";
            // txtGroupName
            this.txtGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top |
                                                                              System.Windows.Forms.AnchorStyles
                                                                                  .Right)));
            this.txtGroupName.IsForce = true;
            this.txtGroupName.Location = new System.Drawing.Point(186, 6);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Property = null;
            this.txtGroupName.Size = new System.Drawing.Size(240, 21);
            this.txtGroupName.TabIndex = 0;
            this.txtGroupName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGroupName_KeyPress);
            // toolbar1
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))),
                ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveButtonEnabled = false;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(492, 37);
            this.toolbar1.TabIndex = 0;
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this
                .toolbarUserControl1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this
                .toolbarUserControl1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this
                .toolbarUserControl1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this
                .toolbarUserControl1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this
                .toolbarUserControl1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this
                .toolbarUserControl1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this
                .toolbarUserControl1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this
                .toolbarUserControl1_HelpButtonClick);
            // panel1
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtGroupName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 32);
            this.panel1.TabIndex = 5;
            // ManageUserGroupsAndPermissionForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 390);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "ManageUserGroupsAndPermissionForm";
            this.Text = "گروه بندی کاربران و تعیین سطح دسترسی";
            this.Activated += new System.EventHandler(this.UserGroupsAndPermissionForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this
                .UserGroupsAndPermissionForm_FormClosing);
            this.Load += new System.EventHandler(this.UserGroupsAndPermissionForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grxShowGroups)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
