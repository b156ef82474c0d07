/*
 * Shows the sent-message log in a grid. Rows come from SMSLogClass.GetAllLogs, either for the
 * picked date range or for all dates. Constractor keeps one shared window in a static field, and
 * OnClosed clears that field so the next call builds a new window. OnLoad runs the same refresh as
 * the button, so the grid is filled when the window first appears.
 */
using System;
using System.Data;
using Janus.Windows.GridEX;
using ValvoTo.Classes.SMS;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.SMS
{
    /// <summary>
    /// The sent messages (SMSLogClass): receiver, text and result of every send between two dates, or of
    /// all dates. Constractor hands back the open window instead of opening a second one.
    /// </summary>
    public partial class SMSOutBoxForm : ForInheritForm
    {
        private static SMSOutBoxForm _instance;

        /// <summary>
        /// Creates the window on the first call and only activates it after that. It never calls
        /// Show itself.
        /// </summary>
        public static SMSOutBoxForm Constractor()
        {
            if (_instance == null)
                _instance = new SMSOutBoxForm();
            else
                _instance.Activate();
            return _instance;
        }

        public SMSOutBoxForm()
        {
            InitializeComponent();
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            btnRefresh_Click(this, e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // The constructor is public, so other windows can exist. Only the shared one clears
            // the field.
            if (_instance == this)
                _instance = null;
            base.OnClosed(e);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Null means the permission was refused or the read failed; both were already reported.
            DataTable dt = SMSLogClass.GetAllLogs(pccFrom.CurrentDate, pccTo.CurrentDate, !chkAllDates.Checked);
            if (dt == null)
                return;
            extendedGridEXView1.ShowTimeInDateTimeColumns = true;
            extendedGridEXView1.SetDataSource(dt, true);
            if (extendedGridEXView1.MainGridEX.RootTable == null)
                return;
            GridEXColumnCollection columns = extendedGridEXView1.MainGridEX.RootTable.Columns;
            // Every column is hidden first, so only the five listed below ever appear.
            foreach (GridEXColumn column in columns)
                column.Visible = false;
            // keys and captions are parallel arrays and must stay the same length and order. Index
            // i is also the column position, so the message column goes to position 2.
            string[] keys = { SMSLogClass.Fields.Date.ToString(), SMSLogClass.Fields.Getter.ToString(), SMSLogClass.Fields.Message.ToString(), SMSLogClass.Fields.Description.ToString(), "UserName" };
            string[] captions = { "تاریخ ارسال", "گیرنده", "پیام", "نتیجه", "کاربر" };
            for (int i = 0; i < keys.Length; i++)
            {
                // A key missing from the table is skipped instead of throwing.
                if (columns[keys[i]] == null)
                    continue;
                columns[keys[i]].Caption = captions[i];
                columns[keys[i]].Position = i;
                columns[keys[i]].Visible = true;
            }
        }

        private void chkAllDates_CheckedChanged(object sender, EventArgs e)
        {
            pccFrom.Enabled = pccTo.Enabled = !chkAllDates.Checked;
        }
    }
}
