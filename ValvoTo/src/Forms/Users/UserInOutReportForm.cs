/*
 * Reports user sign-in and sign-out records in a grid, filtered by an optional user and an
 * optional date range. Load sets both date pickers to now and fills the user combo while
 * _bRaiseEvent is false, so binding the combo does not start a search. The Search button runs a
 * permission check and calls UsersClass.GetUserInOutReport. It binds the result and, on the first
 * layout only, formats and orders the columns. Changing the selected user re-runs the search
 * through PerformClick. Closing is routed through the toolbar's AllowExit, and OnClosed clears the
 * static instance kept by Constructor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using Janus.Data;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Users
{
    public class UserInOutReportForm : ForInheritForm
    {
        #region Vars & Props & Construct

        /// <summary>
        /// Holds the form instance returned by Constructor. OnClosed sets it back to null so the
        /// next call builds a new form.
        /// </summary>
        private static UserInOutReportForm _userInOutReportFormInstance;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// RefreshUsers sets this to false while it rebinds cmbUsers. That stops the selection
        /// changes caused by binding from firing a search through cmbUsers_SelectedIndexChanged.
        /// </summary>
        private bool _bRaiseEvent = true;

        public UserInOutReportForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Creates the form on first use. Later calls return the same instance and only call
        /// Activate on it. It never calls Show, so showing the form is left to the caller.
        /// </summary>
        public static UserInOutReportForm Constructor()
        {
            if (_userInOutReportFormInstance == null)
                _userInOutReportFormInstance = new UserInOutReportForm();
            else
                _userInOutReportFormInstance.Activate();

            return _userInOutReportFormInstance;
        }
        #endregion

        #region Events


        /// <summary>
        /// هنگام بار شدن فرم
        /// </summary>
        private void UserInOutReportForm_Load(object sender, EventArgs e)
        {
            // Both pickers start at the current time. They stay disabled until chkDate is checked,
            // and chkDate.Checked is passed to the query to say whether the range applies.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            RefreshUsers();
        }

        /// <summary>
        /// هنگان کلیک بر روی دکمه نمایش
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // When the check fails, the label saying there is no permission replaces the grid.
            // Both fill panel2, so only one of them is visible at a time.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.UserInOutReport,
                                                     UserAllowsEnum.AllowSelect,
                                                     "گزارش ورود و خروج کاربران", true))
            {
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
                return;
            }

            extendedGridEXView1.Visible = true;
            lblNotPermissionForUsers.Visible = false;
            // Stays Guid.Empty when the user filter is off. It also stays Guid.Empty when the
            // filter is on but no Guid is selected, because execution continues past the message
            // box to the query.
            Guid selectedUserID = Guid.Empty;
            //اگر کاربر مرتظر باشد
            if (chkUser.Checked)
            {
                // The `is` test is false for null and for any non-Guid value. SelectedValue holds
                // a Guid only once an item bound to the UserID field is selected.
                if (cmbUsers.SelectedValue is Guid)
                    selectedUserID = (Guid)cmbUsers.SelectedValue;
                else
                    MyMessageBox.Show("لطفا کاربر مورد نظر را انتخاب نمایید", "کاربر نامشخص", MyMessageBoxIcon.Error);
            }
            //دریافت اطلاعات گزارش از دیتابیس
            DataTable dataTable = UsersClass.GetUserInOutReport(selectedUserID,
                                                                pccFrom.CurrentDate,
                                                                pccTo.CurrentDate,
                                                                chkDate.Checked );
            //اتصال به خروجی
            extendedGridEXView1.SetDataSource(dataTable, true);
            // The global settings are read again on every search, so a changed setting takes
            // effect on the next click.
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            //تنظیم ستون ها
            if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
            {
                //نمایش های مالی به صورت سه رقم سه رقم جدا کرده
                foreach (GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    if (col.Type == typeof (long) || col.Type == typeof (int))
                    {
                        // The "#,#" format groups digits in threes, so 1234567 shows as
                        // "1,234,567". A value of 0 shows as an empty cell, because "#" prints no
                        // insignificant zeros.
                        col.FormatMode = FormatMode.UseStringFormat;
                        col.TextAlignment = TextAlignment.Far;
                        col.FormatString = "{0:#,#}";
                    }
                //نمایش همه ستون ها به صورت مخفی
                foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    column.Visible = false;

                // Each column that is found takes the next slot, so a missing column leaves no
                // gap. For example, if UserName is absent, LoginDate gets position 0 and
                // LogOutDate gets position 1.
                int position = 0;
                // Every block checks for the column first, because the set of columns depends on
                // the table the report returns. The lookups all run after every column has been
                // hidden.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Caption = "نام کاربر";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[UsersClass.Fields.UserName.ToString()].Width = 140;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"].Caption = "تاریخ ورود";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"].Width = 170;
                    position++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["LogOutDate"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LogOutDate"].Caption = "تاریخ خروج";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LogOutDate"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LogOutDate"].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LogOutDate"].Width = 170;
                    position++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["LongTime"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LongTime"].Caption = "مدت زمان";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LongTime"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LongTime"].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["LongTime"].Width = 80;
                    position++;
                }

                // This is the last column made visible. Columns not handled in these blocks stay
                // hidden, though the field chooser command is enabled in the designer.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Caption = "صندوق";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Visible = true;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[CashClass.Fields.CashName.ToString()].Width = 100;
                    position++;
                }

            }
            // This step runs outside the LayoutIsSet block, so the LoginDate sort key is added
            // again after every search, not only on the first layout.
            if (extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"] != null)
                extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns["LoginDate"]);
        }

        /// <summary>
        /// هنگام کلیک کردن بر روی خروج
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            // Close goes through UserInOutReportForm_FormClosing, which can still cancel it
            // through the toolbar's AllowExit.
            this.Close();
        }

        /// <summary>
        /// درهنگامی که کاربر موردنظر تغییر می کند
        /// </summary>
        private void cmbUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change made by the user re-runs the whole search, including the
            // permission check.
            if (!_bRaiseEvent)
                return;

            btnSearch.PerformClick();
        }

        /// <summary>
        /// درهنگامی که وضعیت انتخاب و عدم انتخاب تاریخ تغییر می کند
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts chkDate unchecked and both pickers disabled, so the date range
            // is off until the user ticks it.
            pccFrom.Enabled = pccTo.Enabled = chkDate.Checked;
        }

        /// <summary>
        /// درهنگامی که وضعیت انتخاب و عدم انتخاب کاربر تغییر می کند
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts chkUser checked, so the combo is enabled and the user filter is
            // on by default.
            cmbUsers.Enabled = chkUser.Checked;
        }

        /// <summary>
        /// هنگامی که درحال بستن فرم هستیم
        /// </summary>
        private void UserInOutReportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the toolbar has not allowed exit, it is asked to raise its exit event with the
            // close reason. The close then goes ahead only if AllowExit has become true, and is
            // cancelled otherwise.
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);

            e.Cancel = !toolbar1.AllowExit;
        }
        #endregion

        #region Methods
        /// <summary>
        /// برای خواندن لیست کاربران
        /// </summary>
        private void RefreshUsers()
        {
            // The flag is set to false before the DataSource is assigned and to true after both
            // members are set, covering every selection change that binding raises.
            _bRaiseEvent = false;
            cmbUsers.DataSource = UsersClass.GetAllUsers(false);
            // ValueMember is UserID, which makes SelectedValue a Guid for the check in
            // btnSearch_Click. DisplayMember is UserName, which shows the user's name in the list.
            cmbUsers.ValueMember = UsersClass.Fields.UserID.ToString();
            cmbUsers.DisplayMember = UsersClass.Fields.UserName.ToString();
            _bRaiseEvent = true;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// هنگام دستور بستن فرم صدا زده می شود
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Disposes the stored instance and clears the static field. Without the clear,
            // Constructor would go on returning a disposed form.
            if (_userInOutReportFormInstance != null)
                _userInOutReportFormInstance.Dispose(true);
            _userInOutReportFormInstance = null;

            base.OnClosed(e);
        }


        /// <summary>
        /// By overriding this method you can customize objects that you want to dispose with this class
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container here, then hands the rest to the base form.
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        #region Refalicted Codes

        /// <summary>
        /// These are the designer-created controls wired up in InitializeComponent, and the
        /// handlers above read and change them at runtime.
        /// </summary>
        private ToolbarUserControl toolbar1;
        private Panel panel1;
        private Panel panel2;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private Label lblNotPermissionForUsers;
        private MyComboBoxUserControl cmbUsers;
        private Label label1;
        private MyJanusButtonUserControl btnSearch;
        private MyCheckedBoxUserControl chkDate;
        private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private Label label2;
        private Label label3;
        private MyCheckedBoxUserControl chkUser;

        /// <summary>
        /// برای طراحی فرم با اشیای طراحی فرم در ویژوال استودیو
        /// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInOutReportForm));
			this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkUser = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
			this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
			this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnSearch = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
			this.cmbUsers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblNotPermissionForUsers = new System.Windows.Forms.Label();
			this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar1
			// 
			this.toolbar1.AllowExit = false;
			this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(228)), ((byte)(242)));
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
			this.toolbar1.HelpButtonVisible = false;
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
			this.toolbar1.ShowPanelButtonVisible = false;
			this.toolbar1.Size = new System.Drawing.Size(763, 37);
			this.toolbar1.TabIndex = 283;
			this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chkUser);
			this.panel1.Controls.Add(this.chkDate);
			this.panel1.Controls.Add(this.pccTo);
			this.panel1.Controls.Add(this.pccFrom);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.btnSearch);
			this.panel1.Controls.Add(this.cmbUsers);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 37);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(763, 80);
			this.panel1.TabIndex = 284;
			// 
			// chkUser
			// 
			this.chkUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkUser.AutoSize = true;
			this.chkUser.Checked = true;
			this.chkUser.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUser.Location = new System.Drawing.Point(178, 50);
			this.chkUser.Name = "chkUser";
			this.chkUser.Property = null;
			this.chkUser.Size = new System.Drawing.Size(129, 17);
			this.chkUser.TabIndex = 9;
			this.chkUser.Text = "کاربر در نظر گرفته شود";
			this.chkUser.UseVisualStyleBackColor = true;
			this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
			// 
			// chkDate
			// 
			this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkDate.AutoSize = true;
			this.chkDate.Location = new System.Drawing.Point(177, 14);
			this.chkDate.Name = "chkDate";
			this.chkDate.Property = null;
			this.chkDate.Size = new System.Drawing.Size(130, 17);
			this.chkDate.TabIndex = 8;
			this.chkDate.Text = "تاریخ در نظر گرفته شود";
			this.chkDate.UseVisualStyleBackColor = true;
			this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
			// 
			// pccTo
			// 
			this.pccTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 13, 37, 16, 0);
			this.pccTo.Enabled = false;
			this.pccTo.FormDayColor = System.Drawing.Color.Empty;
			this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
			this.pccTo.Location = new System.Drawing.Point(313, 12);
			this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
			this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
			this.pccTo.Name = "pccTo";
			this.pccTo.Property = null;
			this.pccTo.Size = new System.Drawing.Size(158, 20);
			this.pccTo.TabIndex = 7;
			// 
			// pccFrom
			// 
			this.pccFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 13, 37, 16, 0);
			this.pccFrom.Enabled = false;
			this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
			this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
			this.pccFrom.Location = new System.Drawing.Point(547, 12);
			this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
			this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
			this.pccFrom.Name = "pccFrom";
			this.pccFrom.Property = null;
			this.pccFrom.Size = new System.Drawing.Size(158, 20);
			this.pccFrom.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(477, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "تا تاریخ:";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(711, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "از تاریخ:";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(711, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "کاربران:";
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSearch.Image = global::ValvoTo.Properties.Resources.Eye;
			this.btnSearch.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
			this.btnSearch.ImageSize = new System.Drawing.Size(22, 12);
			this.btnSearch.Location = new System.Drawing.Point(42, 40);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(99, 30);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "نمایش";
			this.btnSearch.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// cmbUsers
			// 
			this.cmbUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbUsers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbUsers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbUsers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.cmbUsers.IsForce = true;
			this.cmbUsers.Location = new System.Drawing.Point(313, 48);
			this.cmbUsers.Name = "cmbUsers";
			this.cmbUsers.Property = null;
			this.cmbUsers.Size = new System.Drawing.Size(394, 21);
			this.cmbUsers.TabIndex = 1;
			this.cmbUsers.SelectedIndexChanged += new System.EventHandler(this.cmbUsers_SelectedIndexChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblNotPermissionForUsers);
			this.panel2.Controls.Add(this.extendedGridEXView1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 117);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(763, 273);
			this.panel2.TabIndex = 285;
			// 
			// lblNotPermissionForUsers
			// 
			this.lblNotPermissionForUsers.BackColor = System.Drawing.Color.White;
			this.lblNotPermissionForUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNotPermissionForUsers.Location = new System.Drawing.Point(0, 0);
			this.lblNotPermissionForUsers.Name = "lblNotPermissionForUsers";
			this.lblNotPermissionForUsers.Size = new System.Drawing.Size(763, 273);
			this.lblNotPermissionForUsers.TabIndex = 280;
			this.lblNotPermissionForUsers.Text = "شما اجازه دیدن گزارش ورود و خروج کاربران را ندارید";
			this.lblNotPermissionForUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblNotPermissionForUsers.Visible = false;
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
			this.extendedGridEXView1.Size = new System.Drawing.Size(763, 273);
			this.extendedGridEXView1.TabIndex = 279;
			this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
			// 
			// UserInOutReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(763, 390);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolbar1);
			this.KeyPreview = true;
			this.Name = "UserInOutReportForm";
			this.Text = "گزارش ورود و خروج کاربران";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserInOutReportForm_FormClosing);
			this.Load += new System.EventHandler(this.UserInOutReportForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

    }
}
