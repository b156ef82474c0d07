/*
 * Shows which user groups a user belongs to as a checked list and, beside it, a text summary of
 * the permissions those checked groups grant. Setting UserID clears the control, loads every group
 * when the list is still empty, checks the user's current groups and rebuilds the summary.
 * Selection changes in the list rebuild the summary again. Save replaces a user's stored
 * memberships with the checked groups. _bRaiseEvent is shared between RefreshList and the
 * selection handler so that rebinding does not trigger rebuilds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace ValvoTo.UserControls.Users
{
    public class ShowGroupsOfUserCHKLUserControl : ValvoTo.UserControls.Global.ForInheritUserControl
    {
        /// <summary>
        /// Name passed to the exception logger as the source class.
        /// </summary>
        private const string _className = "ShowGroupsOfUserCHKLUserControl";

        /// <summary>
        /// Backing field; Clear and Save also write it directly, which skips the loading done in
        /// the UserID setter.
        /// </summary>
        private System.Guid _userID;
        /// <summary>
        /// آی دی کاربر
        /// </summary>
        public System.Guid UserID
        {
            get { return _userID; }
            set
            {
                // In design mode the setter does nothing, so no data is loaded while the control
                // is being designed.
                if (ValvoTo.Classes.Global.ValvoToUtilityClass.DesighnMode)
                    return;

                // Clear runs first so that groups checked for a previous user don't carry over; it
                // also empties _userID, which is assigned again on the next line.
                Clear();

                _userID = value;
                // An empty id leaves the control cleared, with nothing checked and no summary.
                if (value == System.Guid.Empty)
                    return;

                // Groups are bound only the first time; later assignments reuse the already bound
                // list.
                if (lchkUserGroups != null && lchkUserGroups.Items.Count == 0)
                    RefreshList();

                // Membership rows of this user; each row's UserGroupID is matched against the same
                // column of the bound group rows.
                DataTable dtUsers = ValvoTo.Classes.Users.ConUserGroupsClass.GetAllUserGroups(value);
                if (dtUsers != null && dtUsers.Rows.Count > 0)
                {
                    if (lchkUserGroups != null && lchkUserGroups.Items.Count > 0)
                    {
                        // Nested scan over both lists: a user in 3 of 10 groups costs 30
                        // comparisons and checks 3 items.
                        for (int i = 0; i < dtUsers.Rows.Count; i++)
                        {
                            // The id is rebuilt from the cell's text, so the column must hold a
                            // Guid-formatted value or the Guid constructor throws.
                            Guid userGroupID = new Guid(dtUsers.Rows[i][ValvoTo.Classes.Users.ConUserGroupsClass.Fields.UserGroupID.ToString()].ToString());
                            for (int j = 0; j < lchkUserGroups.Items.Count; j++)
                            {
                                DataRowView dr = lchkUserGroups.Items[j] as DataRowView;
                                if (dr != null)
                                {
                                    if (new Guid(dr.Row[ValvoTo.Classes.Users.ConUserGroupsClass.Fields.UserGroupID.ToString()].ToString()) == userGroupID)
                                        lchkUserGroups.SetItemChecked(j, true);
                                }
                            }

                        }
                    }
                }
                // Rebuilt once, after all matching items have been checked.
                GenerateAccessLevelsText();
            }
        }

        /// <summary>
        /// Pass-through to the list's Enabled state.
        /// </summary>
        public bool ChekedBoxListEnable
        {
            get { return lchkUserGroups.Enabled; }
            set { lchkUserGroups.Enabled = value; }
        }

        /// <summary>
        /// True when at least one group is checked.
        /// </summary>
        public bool HasSelectOne
        {
            get
            {
                if (lchkUserGroups.CheckedItems.Count > 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// ریز قسمت های جدول در دیتا تیبل
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// سرفصل
            /// </summary>
            Header = 1,
            /// <summary>
            /// نام فارسی
            /// </summary>
            PersianName = 2,
        }

        /// <summary>
        /// When false, selection changes are ignored; RefreshList clears it while rebinding and
        /// sets it back afterwards.
        /// </summary>
        bool _bRaiseEvent = true;
        /// <summary>
        /// سازنده
        /// </summary>
        public ShowGroupsOfUserCHKLUserControl()
        {
            InitializeComponent();
        }

        private void lchkUserGroups_SelectedValueChanged(object sender, EventArgs e)
        {
            // Skips the rebuild while RefreshList is rebinding the list.
            if (!_bRaiseEvent)
                return;

            GenerateAccessLevelsText();
        }

        /// <summary>
        /// ری فرش ست کردن لیست
        /// </summary>
        public void RefreshList()
        {
            if (ValvoTo.Classes.Global.ValvoToUtilityClass.DesighnMode)
                return;

            // Muted so that the DataSource changes below don't rebuild the summary against a
            // half-bound list.
            _bRaiseEvent = false;
            // Detaches the old source before binding the freshly read table of groups.
            lchkUserGroups.DataSource = null;
            lchkUserGroups.DataSource = ValvoTo.Classes.Users.UserGroupsClass.GetAllGroups();
            // Display and value members are taken from the UserGroupsClass.Fields names and set
            // after the DataSource.
            lchkUserGroups.DisplayMember = ValvoTo.Classes.Users.UserGroupsClass.Fields.GroupName.ToString();
            lchkUserGroups.ValueMember = ValvoTo.Classes.Users.UserGroupsClass.Fields.UserGroupID.ToString();
            _bRaiseEvent = true;
        }

        /// <summary>
        /// تولید متن سطح دسترسی ها بر اساس گروه های انتخاب شده
        /// </summary>
        public void GenerateAccessLevelsText()
        {
            try
            {
                if (ValvoTo.Classes.Global.ValvoToUtilityClass.DesighnMode)
                    return;

                // Hidden while it is rebuilt; the finally block shows it again on every path,
                // including the permission refusal and any exception.
                rtxtShowPermission.Visible = false;
                rtxtShowPermission.Text = string.Empty;

                //---بررسی دسترسی کاربر به این صفحه برای مشاهده سطوح دسترسی---
                if (!Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.Permission).AllowSelect)
                {
                    // The refusal message takes the place of the summary, and no permissions are
                    // read.
                    rtxtShowPermission.Text = "شما اجازه مشاهده اطلاعات قسمت (سطح دسترسی ها) را ندارید";
                    return;
                }

                CheckedListBox.CheckedItemCollection checkedItems = lchkUserGroups.CheckedItems;
                // One slot per checked item; a slot whose cell isn't a Guid or holds Guid.Empty
                // stays Guid.Empty and is still passed to GetAllPermissions.
                Guid[] idsOfGroup = new Guid[checkedItems.Count];
                for (int i = 0; i < checkedItems.Count; i++)
                {
                    DataRowView dr = checkedItems[i] as DataRowView;
                    if (dr != null)
                    {
                        // The cell must already be typed as Guid; values of other types, such as
                        // strings, are skipped.
                        if (dr.Row[ValvoTo.Classes.Users.ConUserGroupsClass.Fields.UserGroupID.ToString()] is Guid)
                        {
                            Guid id = new System.Guid(dr.Row[ValvoTo.Classes.Users.ConUserGroupsClass.Fields.UserGroupID.ToString()].ToString());
                            if (id != System.Guid.Empty)
                                idsOfGroup[i] = id;
                        }
                    }
                }

                // Permissions of all checked groups in one table; a null result leaves the text
                // empty.
                DataTable dtPermissions = ValvoTo.Classes.Users.Permissions.GetAllPermissions(idsOfGroup);
                if (dtPermissions != null)
                {
                    // "1 = 1" matches every row, and the sort expression orders them by Header so
                    // that rows sharing a header are adjacent, which the grouping loop below
                    // relies on.
                    DataRow[] pr = dtPermissions.Select("1 = 1", Fields.Header.ToString());
                    // Clone copies the schema without rows; rows are then added in sorted order.
                    DataTable orderdTable = dtPermissions.Clone();
                    for (int i = 0; i < pr.Length; i++)
                    {
                        DataRow dr = orderdTable.NewRow();
                        for (int j = 0; j < dtPermissions.Columns.Count; j++)
                        {
                            // Each value is stored as its ToString text, so the flags become
                            // "True" or "False" and are parsed back below.
                            dr[dtPermissions.Columns[j].ColumnName] = pr[i][dtPermissions.Columns[j].ColumnName].ToString();
                        }
                        orderdTable.Rows.Add(dr);
                    }
                    // oldHeader holds the header of the group being written; strHeader accumulates
                    // the whole summary text.
                    string oldHeader = string.Empty;
                    string strHeader = string.Empty;
                    for (int i = 0; i < orderdTable.Rows.Count; i++)
                    {
                        int intClassName;
                        // ClassName is read as an int to compare with ClassesNameEnum; a
                        // non-numeric value gives 0.
                        int.TryParse(orderdTable.Rows[i][ValvoTo.Classes.Users.Permissions.Fields.ClassName.ToString()].ToString(), out intClassName);

                        bool allowInser = false;
                        bool allowDelete = false;
                        bool allowUpdate = false;
                        bool allowSelect = false;

                        // A flag that doesn't parse stays false, so its action isn't listed.
                        bool.TryParse(orderdTable.Rows[i][ValvoTo.Classes.Users.Permissions.Fields.AllowInsert.ToString()].ToString(), out allowInser);
                        bool.TryParse(orderdTable.Rows[i][ValvoTo.Classes.Users.Permissions.Fields.AllowDelete.ToString()].ToString(), out allowDelete);
                        bool.TryParse(orderdTable.Rows[i][ValvoTo.Classes.Users.Permissions.Fields.AllowUpdate.ToString()].ToString(), out allowUpdate);
                        bool.TryParse(orderdTable.Rows[i][ValvoTo.Classes.Users.Permissions.Fields.AllowSelect.ToString()].ToString(), out allowSelect);

                        // A header line is written only when Header differs from the previous
                        // row's.
                        if (oldHeader == string.Empty || oldHeader != orderdTable.Rows[i][Fields.Header.ToString()].ToString())
                        {
                            oldHeader = orderdTable.Rows[i][Fields.Header.ToString()].ToString();
                            // Before a new header, trailing runs of eight spaces are removed; an
                            // item ending in NewLine plus 24 spaces loses three runs and ends in
                            // NewLine, then NewLine and the header are appended.
                            while (strHeader.EndsWith("        "))
                                strHeader = strHeader.Substring(0, strHeader.Length - "        ".Length);

                            strHeader = strHeader + Environment.NewLine + oldHeader;
                        }
                        // Each permission gets a new line with its name indented 8 spaces, then
                        // each allowed action on its own line indented 24 spaces.
                        strHeader += Environment.NewLine;
                        strHeader += "        ";
                        strHeader += orderdTable.Rows[i][Fields.PersianName.ToString()].ToString();
                        strHeader += Environment.NewLine;
                        strHeader += "                        ";

                        if (allowSelect)
                        {
                            strHeader += "نمایش" + Environment.NewLine + "                        ";
                        }
                        if (allowInser)
                        {
                            // Backup and Restore get their own wording for the insert flag; every
                            // other class shows the generic add label.
                            if (intClassName == (int)ClassesNameEnum.Backup)
                                strHeader += "تهیه نسخه پشتیبان" + Environment.NewLine + "                        ";
                            else if (intClassName == (int)ClassesNameEnum.Restore)
                                strHeader += "بازیابی نسخه پشتیبان" + Environment.NewLine + "                        ";
                            else
                                strHeader += "افزودن" + Environment.NewLine + "                        ";
                        }
                        if (allowDelete)
                        {
                            strHeader += "حذف" + Environment.NewLine + "                        ";
                        }
                        if (allowUpdate)
                        {
                            strHeader += "ویرایش" + Environment.NewLine + "                        ";
                        }
                    }
                    // Assigned only here, so if an exception occurs the box stays empty.
                    rtxtShowPermission.Text = strHeader;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown; the finally block still makes the box
                // visible.
                ValvoTo.Classes.Global.LogExceptions.LogThis(_className, "GenerateAccessLevelsText", ex, false);
            }
            finally
            {
                rtxtShowPermission.Visible = true;
            }
        }

        /// <summary>
        /// ذخیره کاربر
        /// </summary>
        /// <param name="userID">آی دی کاربر</param>
        public void Save(Guid userID)
        {
            // Set directly rather than through UserID, so the checked items stay as the user left
            // them.
            _userID = userID;
            // All existing memberships of the user are deleted first; inserts run only if that
            // deletion worked.
            var deleted = ValvoTo.Classes.Users.ConUserGroupsClass.Delete(UserID);
            if (deleted.WorkProperly)
            {
                CheckedListBox.CheckedItemCollection checkedItems = lchkUserGroups.CheckedItems;
                for (int i = 0; i < checkedItems.Count; i++)
                {
                    DataRowView dr = checkedItems[i] as DataRowView;
                    if (dr != null)
                    {
                        if (dr.Row[ValvoTo.Classes.Users.ConUserGroupsClass.Fields.UserGroupID.ToString()] is Guid)
                        {
                            Guid id = new System.Guid(dr.Row[ValvoTo.Classes.Users.ConUserGroupsClass.Fields.UserGroupID.ToString()].ToString());
                            if (id != System.Guid.Empty)
                            {
                                // One membership row per checked group with a non-empty Guid id.
                                var saved = ValvoTo.Classes.Users.ConUserGroupsClass.Insert(id, UserID);
                                // A failed insert replaces the result held in deleted, so the
                                // message of the last failure is the one shown; later inserts
                                // still run.
                                if (!saved.WorkProperly)
                                    deleted = saved;
                            }
                        }
                    }
                }

                // Reached only after a successful delete, so this reports insert failures, falling
                // back to a generic string when the message is empty.
                if (!deleted.WorkProperly)
                {
                    if (!string.IsNullOrEmpty(deleted.Message))
                        MyMessageBoxNamespace.MyMessageBox.Show(deleted.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    else
                        MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// پاک کردن همه چیز
        /// </summary>
        public void Clear()
        {
            // Resets the id and unchecks every item but keeps the bound list, so groups need not
            // be reloaded.
            _userID = System.Guid.Empty;
            for (int i = 0; i < lchkUserGroups.Items.Count; i++)
            {
                lchkUserGroups.SetItemChecked(i, false);
            }
            rtxtShowPermission.Text = string.Empty;
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lchkUserGroups = new ValvoTo.UserControls.Global.MyCheckBoxListUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.rtxtShowPermission = new System.Windows.Forms.RichTextBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lchkUserGroups);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rtxtShowPermission);
            this.splitContainer1.Panel2.Controls.Add(this.label9);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(437, 221);
            this.splitContainer1.SplitterDistance = 162;
            this.splitContainer1.TabIndex = 0;
            // 
            // lchkUserGroups
            // 
            this.lchkUserGroups.CheckOnClick = true;
            this.lchkUserGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lchkUserGroups.FormattingEnabled = true;
            this.lchkUserGroups.Location = new System.Drawing.Point(0, 18);
            this.lchkUserGroups.Name = "lchkUserGroups";
            this.lchkUserGroups.Size = new System.Drawing.Size(162, 203);
            this.lchkUserGroups.TabIndex = 0;
            this.lchkUserGroups.SelectedValueChanged += new System.EventHandler(this.lchkUserGroups_SelectedValueChanged);
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(162, 18);
            this.label8.TabIndex = 17;
            this.label8.Text = "گروه های عضو:";
            // 
            // rtxtShowPermission
            // 
            this.rtxtShowPermission.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtShowPermission.Location = new System.Drawing.Point(0, 18);
            this.rtxtShowPermission.Name = "rtxtShowPermission";
            this.rtxtShowPermission.ReadOnly = true;
            this.rtxtShowPermission.Size = new System.Drawing.Size(271, 203);
            this.rtxtShowPermission.TabIndex = 0;
            this.rtxtShowPermission.Text = "";
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(271, 18);
            this.label9.TabIndex = 19;
            this.label9.Text = "سطح دسترسی گروه های انتخاب شده:";
            // 
            // ShowGroupsOfUserCHKLUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ShowGroupsOfUserCHKLUserControl";
            this.Size = new System.Drawing.Size(437, 221);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Bound list of all groups; its items are read as DataRowView rows.
        /// </summary>
        private ValvoTo.UserControls.Global.MyCheckBoxListUserControl lchkUserGroups;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Read-only summary filled by GenerateAccessLevelsText.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtxtShowPermission;
    }
}
