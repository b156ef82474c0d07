/*
 * Calculates profit or loss between the two picked dates as sale profit plus the revenue accounts'
 * balance less the expense accounts' balance, and writes each figure and the net into the four
 * labels. Nothing is calculated without the select permission. Balance supplies both account
 * figures by adding debtor less creditor over every table that AccountsClass maps to the account.
 */
using System;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Moein
{
    /// <summary>
    /// Profit and loss between two dates: the profit of sales, plus the revenue accounts, less the
    /// expense accounts of the chart of accounts.
    /// </summary>
    public partial class ProfitAndLossForm : ForInheritForm
    {
        public ProfitAndLossForm()
        {
            InitializeComponent();
            // Both dates start at today, so the default report covers a single day.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ProfitAndLoss, UserAllowsEnum.AllowSelect, "سود و زیان", true))
                return;
            DateTime from = pccFrom.CurrentDate, to = pccTo.CurrentDate;
            long saleProfit = SaleHeaderDocClass.MainSaleReportJustProfit(from, 0, 0, to, 23, 59, true, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty,
                string.Empty, string.Empty, 0, chkByLastBuyPrice.Checked, false);
            // Balance gives debtor less creditor, so it is negated here: with creditor 500 and
            // debtor 100, Balance is -400 and revenue shows 400.
            long revenue = -Balance(AccountsClass.Accounts.Daramad, from, to);
            long outlay = Balance(AccountsClass.Accounts.Hazine, from, to);
            lblSaleProfit.Text = saleProfit.ToString("#,0");
            lblRevenue.Text = revenue.ToString("#,0");
            lblOutlay.Text = outlay.ToString("#,0");
            // Net example: sale profit 1000, revenue 400 and outlay 250 give 1,150. The "#,0"
            // format groups thousands and shows a leading minus sign for a loss.
            lblNet.Text = (saleProfit + revenue - outlay).ToString("#,0");
        }

        /// <summary>
        /// Debtor less creditor of the account's tables between the dates.
        /// </summary>
        private static long Balance(AccountsClass.Accounts account, DateTime from, DateTime to)
        {
            long balance = 0;
            foreach (var table in AccountsClass.GetDBTables(account))
            {
                // The counters are reset for each table, so one table's totals never carry into
                // the next.
                long creditor = 0, debtor = 0, remind = 0, remindInTime = 0;
                MoeinClass.GetBrieflyMoein(table, from, to, true, ref creditor, ref debtor, ref remind, ref remindInTime);
                // With no tables the loop never runs and the balance stays 0.
                balance += debtor - creditor;
            }
            return balance;
        }
    }
}
