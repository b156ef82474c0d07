/*
 * Lists delivered cash documents in a grid for one chosen cash box and date range. Constructor
 * keeps at most one open instance in a static field, and OnClosed clears it. Load binds the cash
 * list with events muted. After that, each change of cash box, or a click on Show, passes both
 * dates and the selected ID to GetClosedDocs and hands the result, with the no-permission label,
 * to SetGrid.
 */
using System;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Cash
{
    public partial class ShowClosedCashDocsForm : ForInheritForm
    {
        private static ShowClosedCashDocsForm _showClosedCashDocsFormInstance;

        private bool _bRaiseEvents = true;

        public ShowClosedCashDocsForm()
        {
            InitializeComponent();
        }

        public static ShowClosedCashDocsForm Constructor()
        {
            // Reuses an open form by bringing it to the front instead of building a second one.
            if (_showClosedCashDocsFormInstance == null)
            {
                _showClosedCashDocsFormInstance = new ShowClosedCashDocsForm();
            }
            else
            {
                _showClosedCashDocsFormInstance.Activate();
            }
            return _showClosedCashDocsFormInstance;
        }
        private void ShowClosedCashDocsForm_Load(object sender, EventArgs e)
        {
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;

            // Binding the list can change the selection, and each change clicks Show; the flag
            // keeps that from querying half-bound data.
            _bRaiseEvents = false;
            cmbToCash.DataSource = Classes.Cash.CashClass.GetAllCash(false,false);
            cmbToCash.DisplayMember = Classes.Cash.CashClass.Fields.CashName.ToString();
            cmbToCash.ValueMember = Classes.Cash.CashClass.Fields.CashID.ToString();
            _bRaiseEvents = true;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;
            // SelectedValue is a Guid only once ValueMember is set and a row is selected, so other
            // values skip the query.
            if(this.cmbToCash.SelectedValue != null && this.cmbToCash.SelectedValue is Guid)
            Classes.Cash.CashDocClass.SetGrid(extendedGridEXView1, lblNotPermissionForUsers,
                                              Classes.Cash.CashDocClass.GetClosedDocs(pccFrom.CurrentDate,
                                                                                      pccTo.CurrentDate,
                                                                                      (Guid) cmbToCash.SelectedValue));
        }

        private void cmbToCash_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnShow.PerformClick();
        }

        protected override void OnClosed(EventArgs e)
        {
            if (_showClosedCashDocsFormInstance != null)
                _showClosedCashDocsFormInstance.Dispose(true);
            // Clearing the field lets the next Constructor call build a fresh form.
            _showClosedCashDocsFormInstance = null;
            base.OnClosed(e);
        }

        #region ToolBar Events...
        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
