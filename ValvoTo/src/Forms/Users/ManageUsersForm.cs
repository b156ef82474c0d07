/*
 * Provides a window for listing, creating, editing and deleting application users, with a grid of
 * users in the bottom panel and an entry panel above it for name, birth date, gender, user name,
 * password, active flag and a group checklist. Toolbar handlers move the form between modes
 * through SetMode, which enables or locks the entry panel and the grid and clears the fields.
 * Selecting or clicking a grid row calls DoEdit to copy that row into the fields. Saving validates
 * with AllowSave, sends the values to UsersClass.Insert or Update, saves the checked groups for
 * the returned row ID, reloads the grid and reselects that row. A single open window is shared
 * through the static field that Constructor returns and OnClosed releases.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Users;
using ExtendedGridEX;
using MyMessageBoxNamespace;
using ValvoTo.Forms.Help;
using ValvoTo.Properties;
namespace ValvoTo.Forms.Users
{
    /// <summary>
    /// این فرم مدیریت کاربران را به عهده دارد
    /// </summary>
    public class ManageUsersForm : BaseInfoForInheritForm
    {
        /// <summary>
        /// این متغیر یک نمونه از ManageUsersForm را بر می گرداند (طراح شی گرای نرم افزار)
        /// </summary>
        private static ManageUsersForm _usersManagerFormInstance;
        /// <summary>
        /// این متغیر سطر انتخاب شده در گرید را نگه داری می کند
        /// </summary>
        private Guid _selectedRowID;

        /// <summary>
        /// این پراپرتی سطر انتخاب شده در گرید را بر می گرداند
        /// </summary>
        private Guid SelectedRowID
        {
            // Reading this property has a side effect: when no user is selected and
            // _showSelectUserMessage is true, each read shows a warning box. The grid handlers
            // lower that flag around DoEdit so they can read the property without a message.
            get
            {
                if (_selectedRowID == Guid.Empty && _showSelectUserMessage)
                    MyMessageBox.Show("لطفا ابتدا کاربر مورد نظر را انتخاب نمایید","کاربر نامشخص است",MyMessageBoxIcon.Warning);
                return _selectedRowID;
            }
            set { _selectedRowID = value; }
        }

        /// <summary>
        /// این متغیر بودن یا نبودن پیغام انتخاب کاربر را نگه داری می کند
        /// </summary>
        private bool _showSelectUserMessage = true;
        /// <summary>
        /// این متغیر رجوع به متدی که رجوع کرده هندل شود را نگه داری می کند
        /// </summary>
        private bool _bRaiseEvents = true;

        #region FormPart

        /// <summary>
        /// سازنده فرم
        /// </summary>
        public ManageUsersForm()
        {
            // InitializeComponent must run first because it creates the controls used below. It
            // makes the print button visible, so hiding it has to come afterward.
            InitializeComponent();
            toolbar1.PrintButtonVisible = false;
            // SelectionChanged and MouseClick on the inner grid both call DoEdit(false), so the
            // entry fields follow the current row without entering Edit mode.
            extendedGridEXView1.MainGridEX.SelectionChanged += MainGridEX_SelectionChanged;
            extendedGridEXView1.MainGridEX.MouseClick += extendedGridEXView1_MouseClick;
        }

        /// <summary>
        /// این متد یک نمونه از ManageUsersForm را بر می گرداند (طراح شی گرای نرم افزار)
        /// </summary>
        public static ManageUsersForm Constructor()
        {
            // Only one window exists at a time. The first call creates it, and later calls bring
            // the existing window forward and return it. OnClosed resets the field so the next
            // call builds a new window.
            if (_usersManagerFormInstance == null)
                _usersManagerFormInstance = new ManageUsersForm();
            else
                _usersManagerFormInstance.Activate();
            return _usersManagerFormInstance;
        }

        #endregion

        #region FormEvents

        /// <summary>
        /// این متد جهت بارگیری اولیه فرم بکار می رود
        /// </summary>
        private void UsersManagerForm_Load(object sender, EventArgs e)
        {
            // Raising the refresh event runs toolbar1_RefreshButtonClick, which fills the grid and
            // sets None mode before the date default below is applied.
            toolbar1.RaiseRefreshEvent();
            DateTime deDate= DateTime.Now;
            // The birth date picker starts from a fixed Persian-calendar date string converted to
            // a DateTime. deDate starts as now and is passed by ref for the converter to
            // overwrite.
            ValvoTo.UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertPersianDateToDominiDate("1360/01/01", ref deDate);
            pccDate.CurrentDate = deDate;
        }
        /// <summary>
        /// این متد در زمان کلیک کاربر بر روی دکمه بروزرسانی اجرا می گردد
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            if (ValvoToUtilityClass.DesighnMode)
                return;
            // Selection events are muted while the grid is rebound, so reloading rows does not
            // call DoEdit for each change of current row. They are turned back on at the end.
            _bRaiseEvents = false;
            // Guid.Empty and the lblNotPermissionForUsers label are handed to SetGrid along with
            // the grid view.
            UsersClass.SetGrid(Guid.Empty, extendedGridEXView1, lblNotPermissionForUsers);
            showGroupsOfUserCHKLUserControl1.RefreshList();
            // None mode clears and locks the entry panel and enables the grid and the Edit button
            // again.
            SetMode(ToolbarMode.None);
            _bRaiseEvents = true;
        }

        /// <summary>
        /// این متد در زمان کلیک کاربر بر روی دکمه جدید اجرا می گردد
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.New);
        }

        /// <summary>
        /// این متد در زمان کلیک کاربر بر روی دکمه لغو اجرا می گردد
        /// </summary>
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// این متد در زمان کلیک کاربر بر روی دکمه حذف اجرا می گردد
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {
            // The UserID is read only when a current row exists and its table has a UserID column.
            // Otherwise the selection is treated as empty.
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Table.Columns[UsersClass.Fields.UserID.ToString()] != null)
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[UsersClass.Fields.UserID.ToString()].Value.ToString());
            else
                SelectedRowID = Guid.Empty;
            // Reading SelectedRowID here shows the select-a-user warning when nothing is selected,
            // because _showSelectUserMessage is true at this point. The delete confirmation
            // appears only for a real selection.
            if (SelectedRowID != Guid.Empty && MyMessageBox.Show(ValvoTo.Classes.Global.ValvoToUtilityClass.GetDeleteMessage("کاربر"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                MethodReturn mrDelete=UsersClass.Delete(SelectedRowID);
                if(mrDelete.WorkProperly)
                {
                    // On success, Delete mode clears the fields and the refresh reloads the grid.
                    // The stored ID is then reset so it no longer points at the deleted user.
                    SetMode(ToolbarMode.Delete);
                    toolbar1.RaiseRefreshEvent();
                    SelectedRowID = Guid.Empty;
                    return;
                }
                // A failed delete shows the message returned by UsersClass.Delete, or a generic
                // text when that message is null or empty.
                if (!string.IsNullOrEmpty(mrDelete.Message))
                    MyMessageBox.Show(mrDelete.Message, "خطا", MyMessageBoxIcon.Error);
                else
                    MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// این متد در زمان کلیک کاربر بر روی دکمه ویرایش اجرا می گردد
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            DoEdit(true);
        }

        /// <summary>
        /// این متد در زمان کلیک کاربر بر روی دکمه ذخیره اجرا می گردد
        /// </summary>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {
            if (!AllowSave())
                return;

            MethodReturn mr = new MethodReturn();
            // Gender stays empty if neither radio button is checked. Otherwise it holds one of the
            // two text values that DoEdit later compares against the grid's Sex cell.
            string gender = string.Empty;
            if (rdoMale.Checked)
                gender = MyStrings.Default.Male;
            if (rdoFmale.Checked)
                gender = MyStrings.Default.Fmale;
            // The toolbar mode chooses the call: New inserts and Edit updates the selected user.
            // In Edit mode with no selection, reading SelectedRowID shows the warning and the
            // update is skipped.
            if (toolbar1.Mode == ToolbarMode.New)
                mr = UsersClass.Insert(txtUserName.Text, txtPassword.Text, pccDate.CurrentDate, gender, txtFName.Text, txtLName.Text, chkActive.Checked);
            if (toolbar1.Mode == ToolbarMode.Edit && SelectedRowID != Guid.Empty)
                mr = UsersClass.Update(SelectedRowID, txtUserName.Text, txtPassword.Text, pccDate.CurrentDate, gender, txtFName.Text, txtLName.Text, chkActive.Checked);
            if (mr.WorkProperly)
            {
                // InsertedRowID is used after both insert and update. It identifies the user whose
                // checked groups are saved, and the row to find again after the refresh.
                showGroupsOfUserCHKLUserControl1.Save(mr.InsertedRowID);
                toolbar1.RaiseRefreshEvent();
                try
                {
                    // Searches the reloaded grid for the saved ID and moves the current row there.
                    // For example, if the saved user is the third row, i is 2 and MoveTo(2)
                    // selects it. Any exception during the search is swallowed, and the current
                    // row stays where the refresh left it.
                    for (int i = 0; i < extendedGridEXView1.MainGridEX.RowCount; i++)
                    {
                        if ((Guid)extendedGridEXView1.MainGridEX.GetRow(i).Cells[UsersClass.Fields.UserID.ToString()].Value == mr.InsertedRowID)
                        {
                            extendedGridEXView1.MoveTo(i);
                            break;
                        }
                    }
                }
                catch { }
                // Saved mode clears and locks the entry panel after the row has been located.
                SetMode(ToolbarMode.Saved);
            }
            else
            {
                // A failed insert or update shows the returned message, or a generic save text
                // when that message is empty.
                if (!string.IsNullOrEmpty(mr.Message))
                    MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxIcon.Error);
                else
                    MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// این متد در زمان کلیک کاربر بر روی دکمه کمک اجرا می گردد
        /// </summary>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Each click opens a new help window without blocking this form.
            UsersHelpForm helpForm = new UsersHelpForm();
            helpForm.Show();
        }

        /// <summary>
        /// این متد در زمان کلیک کاربر بر روی دکمه خروج اجرا می گردد
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close raises FormClosing, where the toolbar decides whether the window may actually
            // close.
            Close();
        }

        /// <summary>
        /// این متد در زمان دوبار کلیک کاربر بر روی یکی از سطرهای گرید اجرا می گردد
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Double-clicking a row behaves like the Edit button, including the permission check
            // in DoEdit.
            DoEdit(true);
        }

        /// <summary>
        /// این متد در زمان تغییر انتخاب سطری از گرید اجرا می گردد
        /// </summary>
        private void MainGridEX_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped while toolbar1_RefreshButtonClick is rebinding the grid.
            if (_bRaiseEvents == false)
                return;
            // The warning is suppressed so that moving onto an empty or column-less row quietly
            // clears SelectedRowID instead of showing a message. The flag is restored for later
            // explicit reads.
            _showSelectUserMessage = false;
            DoEdit(false);
            _showSelectUserMessage = true;
        }
        
        /// <summary>
        /// این متد در زمان کلیک کاربر بر روی یکی از سطرهای گرید اجرا می گردد
        /// </summary>
        private void extendedGridEXView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Unlike SelectionChanged, this handler does not check _bRaiseEvents.
            _showSelectUserMessage = false;
            DoEdit(false);
            _showSelectUserMessage = true;
        }

        /// <summary>
        /// این متد در زمان بسته شدن فرم اجرا می شود
        /// </summary>
        private void UsersManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the toolbar does not yet allow exiting, its exit event is raised with the close
            // reason. The close is cancelled if AllowExit is still false after that.
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);
            e.Cancel = !toolbar1.AllowExit;
        }

        #endregion

        #region UserDefined

        /// <summary>
        /// این متد جهت نمایش اطلاعات وضعیت فعلی کاربر انتخاب شده بر روی فرم مورد استفاده قرار می گیرد
        /// </summary>
        private void DoEdit(bool setMode)
        {
            // Copies the current grid row into the entry fields. With setMode true it also
            // switches to Edit mode; with setMode false it only previews the row.
            if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.Table.Columns[UsersClass.Fields.UserID.ToString()] != null)
                SelectedRowID = new Guid(extendedGridEXView1.CurrentRow.Cells[UsersClass.Fields.UserID.ToString()].Value.ToString());
            else
                SelectedRowID = Guid.Empty;
            if (SelectedRowID != Guid.Empty)
            {

                // The group checklist is given the selected user's ID.
                showGroupsOfUserCHKLUserControl1.UserID = SelectedRowID;
                // The Active box is locked for the CustomerAdminUserID account, so that account
                // cannot be deactivated here. For every other user it is enabled.
                if (SelectedRowID == BaseObjects.CustomerAdminUserID)
                    chkActive.Enabled = false;
                else
                    chkActive.Enabled = true;
                txtFName.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[UsersClass.Fields.FName.ToString()].Value.ToString();
                txtLName.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[UsersClass.Fields.LName.ToString()].Value.ToString();
                string strBirthDay =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[UsersClass.Fields.BirthDay.ToString()].Value.
                        ToString();
                DateTime deDate= DateTime.Now;
                // The stored birthday is a Persian-calendar string. It is converted into deDate,
                // which starts as now and is passed by ref.
                ValvoTo.UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertPersianDateToDominiDate(strBirthDay, ref deDate);
                pccDate.CurrentDate = deDate;
                // Any Sex value other than the Fmale text, including an empty one, selects the
                // male button.
                if (extendedGridEXView1.MainGridEX.CurrentRow.Cells[UsersClass.Fields.Sex.ToString()].Value.ToString() == MyStrings.Default.Fmale)
                    rdoFmale.Checked = true;
                else
                    rdoMale.Checked = true;
                // The password boxes are not filled from the row. In Edit mode SetMode makes them
                // optional.
                txtUserName.Text =
                    extendedGridEXView1.MainGridEX.CurrentRow.Cells[UsersClass.Fields.UserName.ToString()].Value.
                        ToString();
                bool isActive;
                // TryParse leaves isActive false when the cell text is not a boolean, so such
                // users show as inactive.
                bool.TryParse(extendedGridEXView1.MainGridEX.CurrentRow.Cells[UsersClass.Fields.Active.ToString()].Value.ToString(), out isActive);
                chkActive.Checked = isActive;
                if (setMode)
                {
                    // Users other than the two administrator accounts may preview the
                    // CustomerAdminUserID row but not edit it. The method returns before SetMode,
                    // so the form keeps its current mode.
                    if (ValvoToUtilityClass.CurrentUserID != BaseObjects.CustomerAdminUserID && ValvoToUtilityClass.CurrentUserID != BaseObjects.AdminUserID && SelectedRowID == BaseObjects.CustomerAdminUserID)
                    {
                        MyMessageBox.Show("شما اجازه ویرایش این کاربر را ندارید", "هشدار",MyMessageBoxIcon.Warning);
                        return;
                    }
                    SetMode(ToolbarMode.Edit);
                }
            }
        }

        /// <summary>
        /// این متد جهت بررسی صحت وارد نمودن اطلاعات فرم بکار می رود
        /// </summary>
        private bool AllowSave()
        {
            // Every MyTextBoxUserControl placed directly in pnlControls and marked IsForce must
            // have non-blank text after trimming. Each offending box is flagged by CheckForcing
            // before a single message is shown.
            bool allViewControlsIsOk = true;
            foreach (Control ctrl in pnlControls.Controls)
            {
                if (ctrl is MyTextBoxUserControl)
                {
                    MyTextBoxUserControl txtCtrl = ctrl as MyTextBoxUserControl;
                    if (txtCtrl.IsForce && txtCtrl.Text.Trim() == string.Empty)
                    {
                        txtCtrl.CheckForcing();
                        allViewControlsIsOk = false;
                    }
                }
            }
            if (allViewControlsIsOk == false)
            {
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return false;
            }
            // In Edit mode the password boxes are not required, so leaving both blank passes this
            // check.
            if (txtPassword.Text != txtConfirmPassword.Text)
            {
                MyMessageBox.Show(MyStrings.Default.PasswordNotMatch, "کلمه عبور", MyMessageBoxIcon.Warning);
                return false;
            }
            // A group is required only when the current user is neither administrator account and
            // the user being saved is not CustomerAdminUserID.
            if (ValvoToUtilityClass.CurrentUserID != BaseObjects.AdminUserID && ValvoToUtilityClass.CurrentUserID != BaseObjects.CustomerAdminUserID && showGroupsOfUserCHKLUserControl1.HasSelectOne == false && SelectedRowID != BaseObjects.CustomerAdminUserID)
            {
                MyMessageBox.Show("لطفا گروه کاربر را مشخص نمایید", "گروه", MyMessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// این متد جهت تنظیم وضعیت دکمه های نوار ابزار و فیلد های مختلف فرم به وضعیتی که بدان نیاز است مورد استفاده قرار می گیرد
        /// </summary>
        /// <param name="toolbarMode">وضعیت دکمه های نوار ابزار</param>
        private void SetMode(ToolbarMode toolbarMode)
        {
            if (ValvoToUtilityClass.DesighnMode)
                return;

            // The mode is stored on the toolbar first, because the save handler reads it back to
            // choose between Insert and Update.
            toolbar1.Mode = toolbarMode;
            bool clearData = false;
            switch (toolbarMode)
            {
                case ToolbarMode.New:
                    // New makes both password boxes required and enables Active. Edit drops the
                    // requirement, so a blank password can be sent to Update.
                    txtPassword.IsForce = txtConfirmPassword.IsForce = true;
                    clearData = true;
                    pnlControls.Enabled = true;
                    txtFName.Focus();
                    toolbar1.EditButtonEnabled = false;
                    extendedGridEXView1.Enabled = false;
                    chkActive.Enabled = true;
                    break;
                case ToolbarMode.Edit:
                    txtPassword.IsForce = txtConfirmPassword.IsForce = false;
                    pnlControls.Enabled = true;
                    txtFName.Focus();
                    extendedGridEXView1.Enabled = false;
                    toolbar1.EditButtonEnabled = false;
                    break;
                case ToolbarMode.None:
                // These four modes all lock the entry panel, clear its fields and give control
                // back to the grid.
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    clearData = true;
                    pnlControls.Enabled = false;
                    toolbar1.EditButtonEnabled = true;
                    extendedGridEXView1.Enabled = true;
                    break;
            }
            // Clearing blanks only the MyTextBoxUserControl children, resets gender to male,
            // empties the group checklist and checks Active. The date picker keeps its value.
            if (clearData)
            {
                foreach (Control ctrl in pnlControls.Controls)
                {
                    if (ctrl is MyTextBoxUserControl)
                        ctrl.Text = string.Empty;
                }
                rdoMale.Checked = true;
                showGroupsOfUserCHKLUserControl1.Clear();
                chkActive.Checked = true;
            }
        }

        #endregion

        /// <summary>
        /// این متد در زمان بسته شدن فرم جاری فراخوانی می شود.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Disposing the shared instance and nulling the field lets Constructor create a fresh
            // window next time.
            if (_usersManagerFormInstance != null)
                _usersManagerFormInstance.Dispose();
            _usersManagerFormInstance = null;
            base.OnClosed(e);
        }

        #region Designer

        /// <summary>
        /// Container of components that Dispose releases when disposing is true.
        /// </summary>
        private IContainer components;
        private MyTextBoxUserControl txtUserName;
        private MyTextBoxUserControl txtLName;
        private MyTextBoxUserControl txtFName;
        private MyRadioButtonUserControl rdoFmale;
        private MyRadioButtonUserControl rdoMale;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label12;
        private Label label5;
        private MyTextBoxUserControl txtPassword;
        private PersianCalendarCombo pccDate;
        private Label label6;
        private ShowGroupsOfUserCHKLUserControl showGroupsOfUserCHKLUserControl1;
        private Label label7;
        private MyTextBoxUserControl txtConfirmPassword;
        /// <summary>
        /// Passed to UsersClass.SetGrid on each refresh. It fills the bottom panel and starts
        /// hidden.
        /// </summary>
        private Label lblNotPermissionForUsers;
        private MyCheckedBoxUserControl chkActive;

        /// <summary>
        /// آزاد سازی منابع فرم
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, and the base form
            // then disposes its own resources.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// چیدمان کنترل های فرم
        /// </summary>
        private void InitializeComponent()
        {
            txtFName = new MyTextBoxUserControl();
            txtLName = new MyTextBoxUserControl();
            txtUserName = new MyTextBoxUserControl();
            rdoMale = new MyRadioButtonUserControl();
            rdoFmale = new MyRadioButtonUserControl();
            label12 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            txtPassword = new MyTextBoxUserControl();
            pccDate = new PersianCalendarCombo();
            label6 = new Label();
            showGroupsOfUserCHKLUserControl1 = new ShowGroupsOfUserCHKLUserControl();
            label7 = new Label();
            txtConfirmPassword = new MyTextBoxUserControl();
            lblNotPermissionForUsers = new Label();
            chkActive = new MyCheckedBoxUserControl();
            pnlControls.SuspendLayout();
            pnlBottom.SuspendLayout();
            pnlTop.SuspendLayout();
            SuspendLayout();
            // 
            // toolbar1
            // 
            toolbar1.CancelButtonVisible = true;
            toolbar1.DeleteButtonVisible = true;
            toolbar1.EditButtonVisible = true;
            toolbar1.ExitButtonVisible = true;
            toolbar1.FullScreenButtonVisible = true;
            toolbar1.HelpButtonVisible = true;
            toolbar1.NewButtonVisible = true;
            toolbar1.PrintButtonVisible = true;
            toolbar1.RefreshButtonVisible = true;
            toolbar1.SaveButtonVisible = true;
            toolbar1.ShortCutButtonVisible = true;
            toolbar1.Size = new Size(815, 31);
            toolbar1.NewButtonClick += toolbar1_NewButtonClick;
            toolbar1.EditButtonClick += toolbar1_EditButtonClick;
            toolbar1.CancelButtonClick += toolbar1_CancelButtonClick;
            toolbar1.DeleteButtonClick += toolbar1_DeleteButtonClick;
            toolbar1.SaveButtonClick += toolbar1_SaveButtonClick;
            toolbar1.RefreshButtonClick += toolbar1_RefreshButtonClick;
            toolbar1.ExitButtonClick += toolbar1_ExitButtonClick;
            toolbar1.HelpButtonClick += toolbar1_HelpButtonClick;
            // 
            // extendedGridEXView1
            // 
            extendedGridEXView1.ShowCommandBar = true;
            extendedGridEXView1.Size = new Size(815, 105);
            extendedGridEXView1.RowDoubleClick += extendedGridEXView1_RowDoubleClick;
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(chkActive);
            pnlControls.Controls.Add(label7);
            pnlControls.Controls.Add(txtConfirmPassword);
            pnlControls.Controls.Add(showGroupsOfUserCHKLUserControl1);
            pnlControls.Controls.Add(label6);
            pnlControls.Controls.Add(pccDate);
            pnlControls.Controls.Add(label5);
            pnlControls.Controls.Add(txtPassword);
            pnlControls.Controls.Add(label4);
            pnlControls.Controls.Add(label3);
            pnlControls.Controls.Add(label2);
            pnlControls.Controls.Add(label12);
            pnlControls.Controls.Add(rdoFmale);
            pnlControls.Controls.Add(rdoMale);
            pnlControls.Controls.Add(txtUserName);
            pnlControls.Controls.Add(txtLName);
            pnlControls.Controls.Add(txtFName);
            pnlControls.Location = new Point(13, 2);
            pnlControls.Size = new Size(802, 317);
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(lblNotPermissionForUsers);
            pnlBottom.Location = new Point(0, 355);
            pnlBottom.Size = new Size(815, 105);
            pnlBottom.Controls.SetChildIndex(lblNotPermissionForUsers, 0);
            pnlBottom.Controls.SetChildIndex(extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            pnlTop.Location = new Point(0, 31);
            pnlTop.Size = new Size(815, 321);
            // 
            // splitter
            // 
            splitter.Location = new Point(0, 352);
            splitter.Size = new Size(815, 3);
            // 
            // lblWall
            // 
            lblWall.Location = new Point(7, 7);
            lblWall.Size = new Size(804, 40);
            // 
            // txtFName
            // 
            txtFName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtFName.ChangeFocusOnEnter = true;
            txtFName.IsEnglishBox = false;
            txtFName.IsForce = false;
            txtFName.Location = new Point(527, 31);
            txtFName.MaxLength = 50;
            txtFName.Name = "txtFName";
            txtFName.Property = null;
            txtFName.Size = new Size(177, 21);
            txtFName.TabIndex = 0;
            // 
            // txtLName
            // 
            txtLName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtLName.ChangeFocusOnEnter = true;
            txtLName.IsEnglishBox = false;
            txtLName.IsForce = true;
            txtLName.Location = new Point(527, 58);
            txtLName.MaxLength = 50;
            txtLName.Name = "txtLName";
            txtLName.Property = null;
            txtLName.Size = new Size(177, 21);
            txtLName.TabIndex = 1;
            // 
            // txtUserName
            // 
            txtUserName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtUserName.ChangeFocusOnEnter = true;
            txtUserName.IsEnglishBox = false;
            txtUserName.IsForce = true;
            txtUserName.Location = new Point(527, 137);
            txtUserName.MaxLength = 50;
            txtUserName.Name = "txtUserName";
            txtUserName.Property = null;
            txtUserName.Size = new Size(177, 21);
            txtUserName.TabIndex = 9;
            // 
            // rdoMale
            // 
            rdoMale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoMale.AutoSize = true;
            rdoMale.Checked = true;
            rdoMale.Location = new Point(663, 114);
            rdoMale.Name = "rdoMale";
            rdoMale.Size = new Size(41, 17);
            rdoMale.TabIndex = 7;
            rdoMale.TabStop = true;
            rdoMale.Text = "مرد";
            rdoMale.UseVisualStyleBackColor = true;
            // 
            // rdoFmale
            // 
            rdoFmale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdoFmale.AutoSize = true;
            rdoFmale.Location = new Point(621, 114);
            rdoFmale.Name = "rdoFmale";
            rdoFmale.Size = new Size(36, 17);
            rdoFmale.TabIndex = 8;
            rdoFmale.Text = "زن";
            rdoFmale.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            label12.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label12.AutoSize = true;
            label12.Location = new Point(711, 33);
            label12.Name = "label12";
            label12.Size = new Size(24, 13);
            label12.TabIndex = 5;
            label12.Text = "نام:";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(711, 61);
            label2.Name = "label2";
            label2.Size = new Size(69, 13);
            label2.TabIndex = 6;
            label2.Text = "نام خانوادگی:";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(711, 140);
            label3.Name = "label3";
            label3.Size = new Size(57, 13);
            label3.TabIndex = 7;
            label3.Text = "نام کاربری:";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new Point(711, 116);
            label4.Name = "label4";
            label4.Size = new Size(48, 13);
            label4.TabIndex = 8;
            label4.Text = "جنسیت:";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Location = new Point(711, 167);
            label5.Name = "label5";
            label5.Size = new Size(56, 13);
            label5.TabIndex = 10;
            label5.Text = "کلمه عبور:";
            // 
            // txtPassword
            // 
            txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtPassword.ChangeFocusOnEnter = true;
            txtPassword.IsEnglishBox = false;
            txtPassword.IsForce = true;
            txtPassword.Location = new Point(527, 164);
            txtPassword.MaxLength = 50;
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Property = null;
            txtPassword.Size = new Size(177, 21);
            txtPassword.TabIndex = 10;
            // 
            // pccDate
            // 
            pccDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pccDate.CurrentDate = new DateTime(2012, 11, 13, 13, 18, 55, 0);
            pccDate.FormDayColor = Color.Empty;
            pccDate.FormWeekColor = Color.Empty;
            pccDate.Location = new Point(527, 85);
            pccDate.MaximumSize = new Size(873, 20);
            pccDate.MinimumSize = new Size(130, 20);
            pccDate.Name = "pccDate";
            pccDate.Property = null;
            pccDate.Size = new Size(177, 20);
            pccDate.TabIndex = 2;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Location = new Point(711, 88);
            label6.Name = "label6";
            label6.Size = new Size(52, 13);
            label6.TabIndex = 13;
            label6.Text = "تاریخ تولد:";
            // 
            // showGroupsOfUserCHKLUserControl1
            // 
            showGroupsOfUserCHKLUserControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            showGroupsOfUserCHKLUserControl1.BackColor = Color.FromArgb(213, 228, 242);
            showGroupsOfUserCHKLUserControl1.ChekedBoxListEnable = true;
            showGroupsOfUserCHKLUserControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            showGroupsOfUserCHKLUserControl1.Location = new Point(30, 11);
            showGroupsOfUserCHKLUserControl1.Name = "showGroupsOfUserCHKLUserControl1";
            showGroupsOfUserCHKLUserControl1.RightToLeft = RightToLeft.Yes;
            showGroupsOfUserCHKLUserControl1.Size = new Size(475, 278);
            showGroupsOfUserCHKLUserControl1.TabIndex = 13;
            showGroupsOfUserCHKLUserControl1.UserID = new Guid("00000000-0000-0000-0000-000000000000");
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new Point(711, 194);
            label7.Name = "label7";
            label7.Size = new Size(80, 13);
            label7.TabIndex = 15;
            label7.Text = "تکرار کلمه عبور:";
            // 
            // txtConfirmPassword
            // 
            txtConfirmPassword.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtConfirmPassword.ChangeFocusOnEnter = true;
            txtConfirmPassword.IsEnglishBox = false;
            txtConfirmPassword.IsForce = true;
            txtConfirmPassword.Location = new Point(527, 191);
            txtConfirmPassword.MaxLength = 50;
            txtConfirmPassword.Name = "txtConfirmPassword";
            txtConfirmPassword.PasswordChar = '*';
            txtConfirmPassword.Property = null;
            txtConfirmPassword.Size = new Size(177, 21);
            txtConfirmPassword.TabIndex = 11;
            // 
            // lblNotPermissionForUsers
            // 
            lblNotPermissionForUsers.BackColor = Color.White;
            lblNotPermissionForUsers.Dock = DockStyle.Fill;
            lblNotPermissionForUsers.Location = new Point(0, 0);
            lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
            lblNotPermissionForUsers.Size = new Size(815, 105);
            lblNotPermissionForUsers.TabIndex = 9;
            lblNotPermissionForUsers.Text = "شما اجازه دیدن کاربران را ندارید";
            lblNotPermissionForUsers.TextAlign = ContentAlignment.MiddleCenter;
            lblNotPermissionForUsers.Visible = false;
            // 
            // chkActive
            // 
            chkActive.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkActive.AutoSize = true;
            chkActive.ForeColor = Color.Red;
            chkActive.Location = new Point(657, 218);
            chkActive.Name = "chkActive";
            chkActive.Property = null;
            chkActive.Size = new Size(47, 17);
            chkActive.TabIndex = 12;
            chkActive.Text = "فعال";
            chkActive.UseVisualStyleBackColor = true;
            // 
            // ManageUsersForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(815, 460);
            Name = "ManageUsersForm";
            Text = "معرفی کاربران";
            FormClosing += UsersManagerForm_FormClosing;
            Load += UsersManagerForm_Load;
            pnlControls.ResumeLayout(false);
            pnlControls.PerformLayout();
            pnlBottom.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }

}
