/*
 * Builds the account tree by recursing from Accounts.None, and on each selection gathers the brief
 * ledger of every database table mapped to the chosen account. The returned tables are merged into
 * one grid source, while their credit and debit totals are summed into the label below.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Moein;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Moein
{
    /// <summary>
    /// The chart of accounts (AccountsClass) as a tree; a chosen account shows the brief ledger of
    /// the tables it holds, with their totals.
    /// </summary>
    public partial class AccountsGroupForm : ForInheritForm
    {
        public AccountsGroupForm()
        {
            InitializeComponent();
            AddChilds(tvAccounts.Nodes, AccountsClass.Accounts.None);
            tvAccounts.ExpandAll();
        }

        private static void AddChilds(TreeNodeCollection nodes, AccountsClass.Accounts parent)
        {
            // A leaf gives back { None }, which ends the walk.
            foreach (var account in AccountsClass.GetChailds(parent))
            {
                if (account == AccountsClass.Accounts.None)
                    continue;
                var node = nodes.Add(AccountsClass.GetPersianName(account));
                node.Tag = account;
                AddChilds(node.Nodes, account);
            }
        }

        private void tvAccounts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Totals start at zero on every selection, so they cover only the node just chosen.
            long creditor = 0, debtor = 0;
            DataTable all = null;
            foreach (var table in AccountsClass.GetDBTables((AccountsClass.Accounts)e.Node.Tag))
            {
                if (table == DBTables.None)
                    continue;
                long c = 0, d = 0, r = 0, rt = 0;
                var dt = MoeinClass.GetBrieflyMoein(table, DateTime.Now, DateTime.Now, false, ref c, ref d, ref r, ref rt);
                // Totals are summed before the null check, so a call that returns no table still
                // adds them.
                creditor += c;
                debtor += d;
                if (dt == null)
                    continue;
                // The first table returned becomes the grid source and later ones are merged into
                // it; with none at all, the grid is cleared.
                if (all == null)
                    all = dt;
                else
                    all.Merge(dt);
            }
            dgvMoein.DataSource = all;
            // The balance is the absolute difference tagged with the larger side: creditor 500 and
            // debtor 800 give 300 tagged debtor, and equal totals get no tag.
            lblTotal.Text = "بستانکار: " + creditor.ToString("#,0") + "   بدهکار: " + debtor.ToString("#,0") + "   مانده: " + Math.Abs(creditor - debtor).ToString("#,0") +
                (creditor > debtor ? " بستانکار" : creditor < debtor ? " بدهکار" : string.Empty);
        }
    }
}
