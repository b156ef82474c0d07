/*
 * Fills six labels with a brief of the workstation's selected cash desk. Loading the form runs the
 * same handler as the refresh button, so the labels are filled on opening and again after each
 * click. Each refresh reads the cash ID and the server date once and passes them to the queries
 * that take them. The open date is shown as a Persian date string, and money amounts get group
 * separators and the rial unit.
 */
using System;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;

namespace ValvoTo.Forms.Cash
{
    /// <summary>
    /// Brief of this workstation's cash desk: its open document, balance, today's sale and today's
    /// receipts and payments.
    /// </summary>
    public partial class CashBriefReportForm : ForInheritForm
    {
        /// <summary>
        /// Holds the one live window handed out by Constructor; a disposed window counts as none,
        /// so a closed form is rebuilt on the next call.
        /// </summary>
        private static CashBriefReportForm _instance;

        public CashBriefReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One open instance; a later call brings it to the front.
        /// </summary>
        public static CashBriefReportForm Constructor()
        {
            if (_instance == null || _instance.IsDisposed)
                _instance = new CashBriefReportForm();
            else
                _instance.Activate();
            return _instance;
        }

        private void CashBriefReportForm_Load(object sender, EventArgs e)
        {
            // Loading reuses the refresh handler, so the first display and every later refresh
            // fill the labels the same way.
            btnRefresh_Click(sender, e);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The server date serves as both ends of the receipts-and-payments range, so the range
            // passed covers a single day.
            Guid cashID = CashClass.SelectedCash;
            DateTime today = ValvoToUtilityClass.GetServerDateTime();
            string openDate = string.Empty;
            // openDate starts empty and is filled by reference with the Persian form of the open
            // document's date; this query and the sale total take no cash ID.
            ConvertDate.ConvertDominiDateToPersianDate(ref openDate, CashDocClass.GetOpenDateOfOpenCash());
            lblCashName.Text = CashClass.GetCashName(cashID);
            lblOpenDate.Text = openDate;
            lblCashAmount.Text = Money(CashDocClass.GetAcountOfOpenCash(cashID));
            lblTotalSale.Text = Money(SaleHeaderDocClass.GetTotalSaleOfThisCashAndToday(true));
            lblTotalGetPay.Text = Money(MoeinClass.GetTotalGetPay(cashID, today, today));
            lblLastDeliver.Text = CashDocClass.GetLastDelveryDate(cashID);
        }

        /// <summary>
        /// Formats with group separators and no decimals, e.g. 1234567 shows as 1,234,567 under a
        /// comma-grouping culture, followed by the rial word.
        /// </summary>
        private static string Money(long amount) => amount.ToString("#,0") + " ریال";

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
