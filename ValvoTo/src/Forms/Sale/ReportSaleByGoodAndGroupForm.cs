using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Engin;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// Sales per good over a date range, narrowed to a good and to goods groups when they are chosen.
    /// </summary>
    public partial class ReportSaleByGoodAndGroupForm : Global.ForInheritForm
    {
        /// <summary>
        /// The single open window; OnClosed sets it back to null.
        /// </summary>
        private static ReportSaleByGoodAndGroupForm _instance;
        private GroupCollection _groups;

        public ReportSaleByGoodAndGroupForm()
        {
            InitializeComponent();
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
        }

        /// <summary>
        /// One window at a time: a second call brings the open one to the front.
        /// </summary>
        public static ReportSaleByGoodAndGroupForm Constructor()
        {
            // The form is only created or activated here; the caller shows it.
            if (_instance == null)
                _instance = new ReportSaleByGoodAndGroupForm();
            else
                _instance.Activate();
            return _instance;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Cleared so that the next Constructor call builds a new window instead of activating
            // a closed one.
            _instance = null;
            base.OnClosed(e);
        }

        private void btnSelectGroup_Click(object sender, EventArgs e)
        {
            // Cleared first, so cancelling the dialog falls back to all groups.
            _groups = null;
            lblGroups.Text = "همه گروه ها";
            using (SelectGroupForm form = new SelectGroupForm(true))
            {
                if (form.ShowDialog() == DialogResult.OK && form.SelectedGroups != null && form.SelectedGroups.Count > 0)
                {
                    _groups = form.SelectedGroups;
                    lblGroups.Text = string.Join("، ", _groups.Cast<Group>().Select(g => g.GroupName));
                }
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The group filter is built as in ReportSaleDetailForm.
            string groupsText = string.Empty;
            // With no groups, the filter stays empty and every group is reported.
            if (_groups != null)
            {
                ValvoToUtilityClass.GetGroupsWhere(_groups, "dbo.tblSaleDetailDocs.", ref groupsText);
                // A leading " OR" is cut off so the filter does not start with a dangling OR.
                // Every GroupID is then renamed to GoodGroupID.
                if (groupsText.StartsWith(" OR"))
                    groupsText = groupsText.Substring(3);
                groupsText = "(" + groupsText.Replace("GroupID", "GoodGroupID") + ")";
            }
            Guid goodID = goodTextBox.SelectedGood != null ? goodTextBox.SelectedGood.GoodID : Guid.Empty;
            // 0:00 to 23:59 covers both end days in full. chkDate decides whether the range is
            // applied at all.
            DataSet ds = SaleHeaderDocClass.MainSaleReport(pccFrom.CurrentDate, 0, 0, pccTo.CurrentDate, 23, 59, chkDate.Checked, Guid.Empty, Guid.Empty,
                Guid.Empty, Guid.Empty, goodID, groupsText, string.Empty, false, false);
            DataTable dt = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            if (dt != null)
                ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);
            // A null table is passed on when the report returns none.
            extendedGridEXView1.SetDataSource(dt, true);
        }
    }
}
