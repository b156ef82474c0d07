/*
 * Fills a drop-down with the account years, ordered by start date, and on OK hands the chosen ID
 * to AccountYearClass.SetActiveAccountYear. The ID is then exposed through ActiveAccountYearID
 * before the dialog closes with OK. Cancel closes the dialog without touching either.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Moein
{
    /// <summary>
    /// Lists the account years; OK makes the chosen one the only active year and hands back its ID.
    /// </summary>
    public partial class SelectActiveAccountYearForm : ForInheritForm
    {
        /// <summary>
        /// Remains Guid.Empty unless OK completes with a year selected.
        /// </summary>
        public Guid ActiveAccountYearID { get; private set; }

        public SelectActiveAccountYearForm()
        {
            InitializeComponent();
            try
            {
                // Without a sort direction, ORDER BY is ascending, so the earliest year comes
                // first.
                var da = new SqlDataAdapter("SELECT [" + AccountYearClass.Fields.AccountYearID + "], [" + AccountYearClass.Fields.AccountYearName +
                    "] FROM tblAccountYear ORDER BY [" + AccountYearClass.Fields.StartDate + "]", DataBaseClass.ConnectionString);
                var dt = new DataTable();
                da.Fill(dt);
                cmbAccountYears.DataSource = dt;
                cmbAccountYears.DisplayMember = AccountYearClass.Fields.AccountYearName.ToString();
                cmbAccountYears.ValueMember = AccountYearClass.Fields.AccountYearID.ToString();
            }
            catch (Exception ex)
            {
                // A failed load is logged and the form still opens with an empty list, where OK
                // then does nothing.
                LogExceptions.LogThis("SelectActiveAccountYearForm", "Load", ex, true);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty list or no selection gives a SelectedValue that is not a Guid, so the
            // dialog simply stays open.
            if (!(cmbAccountYears.SelectedValue is Guid id))
                return;
            AccountYearClass.SetActiveAccountYear(id);
            ActiveAccountYearID = id;
            DialogResult = DialogResult.OK;
        }
    }
}
