/*
 * Shows one cash desk's ledger rows in a grid for a range between two Persian-calendar dates, with
 * that range's balance and its state in a label. Load fills the cash list and preselects the
 * workstation's cash. Nothing is queried until Show is clicked; it then reads the chosen cash ID
 * and both dates and runs the ledger and balance queries with them.
 */
using System;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Moein;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Cash
{
    /// <summary>
    /// Ledger of one cash desk between two dates, with its balance over that time.
    /// </summary>
    public partial class CashReportForm : ForInheritForm
    {
        private static CashReportForm _instance;
        /// <summary>
        /// Show does nothing while this is false; Load clears it only while it binds and preselects
        /// the cash list.
        /// </summary>
        private bool _bRaiseEvents = true;

        public CashReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One open instance; a later call brings it to the front.
        /// </summary>
        public static CashReportForm Constructor()
        {
            if (_instance == null || _instance.IsDisposed)
                _instance = new CashReportForm();
            else
                _instance.Activate();
            return _instance;
        }

        private void CashReportForm_Load(object sender, EventArgs e)
        {
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            _bRaiseEvents = false;
            cmbCash.DataSource = CashClass.GetAllCash(false, false);
            cmbCash.DisplayMember = CashClass.Fields.CashName.ToString();
            cmbCash.ValueMember = CashClass.Fields.CashID.ToString();
            // Preselection is skipped when the list is empty or no cash is selected on this
            // workstation, leaving whatever the binding picked.
            if (cmbCash.Items.Count > 0 && CashClass.SelectedCash != Guid.Empty)
                cmbCash.SelectedValue = CashClass.SelectedCash;
            _bRaiseEvents = true;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The pattern test also rejects a missing selection, e.g. from an empty list, so no
            // query runs without a Guid.
            if (!_bRaiseEvents || !(cmbCash.SelectedValue is Guid cashID))
                return;
            dgvMoein.DataSource = MoeinClass.GetAllMoein(DBTables.Cash, cashID, cmbCash.Text, true, pccFrom.CurrentDate, pccTo.CurrentDate);
            long reminder = 0;
            string state = string.Empty;
            // reminder and state are filled by reference; the label shows the amount with group
            // separators, then the state text.
            MoeinClass.GetReminderAccountByDate(DBTables.Cash, cashID, pccFrom.CurrentDate, pccTo.CurrentDate, true, ref reminder, ref state);
            lblReminder.Text = "مانده: " + reminder.ToString("#,0") + " " + state;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
