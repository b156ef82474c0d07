using System;
using ValvoTo.Classes.Money;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Pay_Get_Docs
{
    /// <summary>
    /// All money receipts (GetMoneyClass) and payments (PayMoneyClass), one tab each; a user without
    /// the right to see them gets the notice label instead of the grid.
    /// </summary>
    public partial class Pay_Get_DocsForm : ForInheritForm
    {
        public Pay_Get_DocsForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            btnRefresh_Click(this, e);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            GetMoneyClass.SetGrid(grdGetMoney, lblNoGetPermission, 0, 0, true, true, false, null);
            PayMoneyClass.SetGrid(grdPayMoney, lblNoPayPermission, 0, 0, true, true, false, null);
        }
    }
}
