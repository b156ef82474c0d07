/*
 * Shows received SMS messages from the tblSMSInbox table, filtered by read state and a date range,
 * and lets the user mark a message as read from the grid. Constructor() keeps one shared instance
 * in a static field, and OnClosed clears it so the next call builds a new form. Load sets both
 * date pickers to now and subscribes the grid's link handler. The refresh button checks the user's
 * permission, asks SendSMSClass to fetch inbox messages, then queries the table, adds two display
 * columns, binds the result and shows five columns in a fixed order. The "SetAsRead" column built
 * during refresh is the one the Load handler reacts to.
 */
using System;

namespace ValvoTo.Forms.SMS
{
    /// <summary>
    /// Form to show the received messages
    /// </summary>
    public partial class SMSInboxForm : ValvoTo.Forms.Global.ForInheritForm
    {
        /// <summary>
        /// This class instance is set to null when form closed
        /// </summary>
        private static SMSInboxForm _sMSInboxFormInstance = null;

        /// <summary>
        /// Calling this procedure instead of New keyword for creating instance of this class. 
        /// The reason of this, setting _sMSInboxFormInstance = null when form close.
        /// </summary>
        /// <returns></returns>
        public static SMSInboxForm Constructor()
        {
            // An open form is reused and brought to the front rather than a second copy being
            // made. The field is cleared only in OnClosed, so a form that is hidden but not closed
            // is still returned here.
            if (_sMSInboxFormInstance == null)
            {
                _sMSInboxFormInstance = new SMSInboxForm();
            }
            else
            {
                _sMSInboxFormInstance.Activate();
            }
            return _sMSInboxFormInstance;
        }

        /// <summary>
        /// Constructor method
        /// </summary>
        public SMSInboxForm()
        {
            InitializeComponent();
        }

        /// <summary>
        ///Form load and fill controls when form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SMSInboxForm_Load(object sender, EventArgs e)
        {
            // Both pickers start on the current day, so the first refresh covers that day from
            // midnight to 23:59:59.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            // The handler acts only on record rows and only on the "SetAsRead" link column. Clicks
            // on group rows, or on a grid with no root table, are ignored.
            extendedGridEXView1.MainGridEX.LinkClicked += (s1, e1) =>
            {
                if (extendedGridEXView1.MainGridEX.RootTable != null && extendedGridEXView1.MainGridEX.CurrentRow != null && extendedGridEXView1.MainGridEX.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
                {
                    if (e1.Column.Key == "SetAsRead")
                    {
                        // A row whose MsgID cell is null is skipped, so SetAsRead is never called
                        // without an id.
                        if (extendedGridEXView1.MainGridEX.CurrentRow.Cells[Classes.SMS.SendSMSClass.InboxFields.MsgID.ToString()].Value != null)
                        {
                            // After the message is stored as read, the link text is blanked inside
                            // a BeginEdit/EndEdit pair. The row stays in the grid until the next
                            // refresh, even though the read filter may now exclude it.
                            Classes.SMS.SendSMSClass.SetAsRead(extendedGridEXView1.MainGridEX.CurrentRow.Cells[Classes.SMS.SendSMSClass.InboxFields.MsgID.ToString()].Value.ToString());
                            extendedGridEXView1.MainGridEX.CurrentRow.BeginEdit();
                            extendedGridEXView1.MainGridEX.CurrentRow.Cells["SetAsRead"].Value = string.Empty;
                            extendedGridEXView1.MainGridEX.CurrentRow.EndEdit();
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Refresh form and show the messages
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Every exit path must close this progress form. The permission and error branches
                // close it themselves, and the finally block closes it again.
                Classes.Global.ValvoToUtilityClass.ShowProgressBarForm("در حال بارگذاری پیام ها، لطفا صبر کنید...");
                // A refused select permission stops the refresh before any fetch or query runs.
                if (Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.InboxSMS, UserAllowsEnum.AllowSelect, "", false) == false)
                {
                    Classes.Global.ValvoToUtilityClass.CloseProgressBarForm();
                    MyMessageBoxNamespace.MyMessageBox.Show("شما اجازه مشاهده پیام های دریافتی را ندارید", "مشاهده پیام کوتاه", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return;
                }
                string err = string.Empty;
                // If the fetch fails, an error is shown only when err is not empty, and a failure
                // with empty err is silent. In both cases the code goes on and shows what the
                // table already holds.
                if (Classes.SMS.SendSMSClass.GetInboxMessage(ref err) == false)
                {
                    if (err != string.Empty)
                    {
                        Classes.Global.ValvoToUtilityClass.CloseProgressBarForm();
                        MyMessageBoxNamespace.MyMessageBox.Show(err, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    }
                }
                System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(Classes.Global.DataBaseClass.ConnectionString);
                // Column names come from the InboxFields enum names, while the filter values are
                // passed as parameters.
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter("SELECT * FROM [tblSMSInbox] WHERE [" + Classes.SMS.SendSMSClass.InboxFields.IsRead.ToString() + "] = @isRead AND [" + Classes.SMS.SendSMSClass.InboxFields.SendDate.ToString() + "] BETWEEN @fromDate AND @toDate", con);
                // The checkbox reads "unread messages", so checked sends isRead = false. Unchecked
                // shows only read messages, not all of them.
                da.SelectCommand.Parameters.AddWithValue("@isRead", !chkRead.Checked);
                da.SelectCommand.Parameters.AddWithValue("@fromDate", pccFrom.CurrentDate.Date);
                // For an end day D this yields D 00:00:00 plus one day minus one second, i.e. D
                // 23:59:59, so BETWEEN covers the whole end day. The start is truncated to
                // midnight.
                da.SelectCommand.Parameters.AddWithValue("@toDate", pccTo.CurrentDate.Date.AddDays(1).AddSeconds(-1));
                System.Data.DataTable tbl = new System.Data.DataTable();
                da.Fill(tbl);
                if (tbl != null)
                {
                    // These two columns exist only in the DataTable; they are not in the database.
                    tbl.Columns.Add("SetAsRead");
                    tbl.Columns.Add("CSName");
                    for (int i = 0; i < tbl.Rows.Count; i++)
                    {
                        bool isRead;
                        // The IsRead value is parsed from its string form. If parsing fails,
                        // isRead stays false and the row gets the link text. Because the query
                        // already filters on IsRead, either every row gets the link (box checked)
                        // or none does.
                        bool.TryParse(tbl.Rows[i][Classes.SMS.SendSMSClass.InboxFields.IsRead.ToString()].ToString(), out isRead);
                        if (isRead == false)
                        {
                            tbl.Rows[i]["SetAsRead"] = "خوانده شد";
                        }
                        // GetCSName is looked up by sender number. An empty result leaves CSName
                        // as DBNull.
                        string senderName = Classes.CS.CSClass.GetCSName(tbl.Rows[i][Classes.SMS.SendSMSClass.InboxFields.Sender.ToString()].ToString());
                        if (senderName != string.Empty)
                        {
                            tbl.Rows[i]["CSName"] = senderName;
                        }
                    }
                }
                // Turned on so the receive time is shown alongside the date.
                extendedGridEXView1.ShowTimeInDateTimeColumns = true;
                extendedGridEXView1.SetDataSource(tbl, true);
                if (extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // Every column is hidden first. Body, SendDate, Sender, CSName and SetAsRead
                    // are then revealed in that order. position grows only for columns that exist,
                    // so a missing column leaves no gap.
                    foreach (Janus.Windows.GridEX.GridEXColumn colToHide in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        colToHide.Visible = false;
                    }
                    int position = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.Body.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.Body.ToString()].Caption = "پیام";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.Body.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.Body.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.SendDate.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.SendDate.ToString()].Caption = "تاریخ دریافت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.SendDate.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.SendDate.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.Sender.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.Sender.ToString()].Caption = "فرستنده(شماره)";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.Sender.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.SMS.SendSMSClass.InboxFields.Sender.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["CSName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CSName"].Caption = "فرستنده(نام)";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CSName"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["CSName"].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["SetAsRead"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["SetAsRead"].Caption = "خوانده شد";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["SetAsRead"].Position = position;
                        // As a Link column, a click on it raises the LinkClicked event handled in
                        // Load.
                        extendedGridEXView1.MainGridEX.RootTable.Columns["SetAsRead"].ColumnType = Janus.Windows.GridEX.ColumnType.Link;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["SetAsRead"].Visible = true;
                        position++;
                    }
                    // Widths are sized to the data rather than stretched to fill the grid.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataSource;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();
                }

                return;
            }
            catch (Exception ex)
            {
                // The exception is logged under the form name and "Refresh". The progress form is
                // closed first so it does not cover the log output, and finally closes it again.
                Classes.Global.ValvoToUtilityClass.CloseProgressBarForm();
                ValvoTo.Classes.Global.LogExceptions.LogThis("SMSInboxForm", "Refresh", ex, true);
            }
            finally
            {
                Classes.Global.ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        #region Form design events
        protected override void OnClosed(EventArgs e)
        {
            // Clearing the static field makes Constructor build a fresh form next time instead of
            // returning this closed one.
            _sMSInboxFormInstance = null;
            base.OnClosed(e);
        }
        #endregion
    }
}
