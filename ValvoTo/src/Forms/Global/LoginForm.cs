using System;
using System.Data;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Users;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Logs a user in on an account year and a cash. DialogResult.OK is set only after
    /// UsersClass.CheckUserPass and UsersClass.UserLogin both succeed; the account year
    /// (AccountYearClass) and the cash (CashClass) that Program and the main form read are set here.
    /// </summary>
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            // With no server reachable GetAllAccountYear logs and shows the error and returns null;
            // the lists then stay empty and the login is refused.
            Guid activeAccountYear = Guid.Empty;
            DataTable years = AccountYearClass.GetAllAccountYear(ref activeAccountYear, true);
            if (years == null)
                return;
            cmbAccountYear.DisplayMember = AccountYearClass.Fields.AccountYearName.ToString();
            cmbAccountYear.ValueMember = AccountYearClass.Fields.AccountYearID.ToString();
            cmbAccountYear.DataSource = years;
            if (activeAccountYear != Guid.Empty)
                cmbAccountYear.SelectedValue = activeAccountYear;
            cmbAccountYear_SelectionChangeCommitted(cmbAccountYear, EventArgs.Empty);
        }

        private void cmbAccountYear_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // With an empty year table GetAllAccountYear has already inserted and set the year.
            if (cmbAccountYear.SelectedItem is DataRowView row)
            {
                string dbName = row[AccountYearClass.Fields.DBName.ToString()].ToString();
                if (dbName != string.Empty)
                    AccountYearClass.DBName = dbName;
                AccountYearClass.SelectedAccountYear = (Guid)row[AccountYearClass.Fields.AccountYearID.ToString()];
                AccountYearClass.AccountYearName = row[AccountYearClass.Fields.AccountYearName.ToString()].ToString();
                if (row[AccountYearClass.Fields.StartDate.ToString()] is DateTime startDate)
                    AccountYearClass.StartDate = startDate;
                if (row[AccountYearClass.Fields.EndDate.ToString()] is DateTime endDate)
                    AccountYearClass.EndDate = endDate;
                AccountYearClass.Active = row[AccountYearClass.Fields.Active.ToString()].ToString() == bool.TrueString;
            }
            FillCash();
        }

        private void FillCash()
        {
            CashClass.RefreshSelectedCash();
            cmbCash.DisplayMember = CashClass.Fields.CashName.ToString();
            cmbCash.ValueMember = CashClass.Fields.CashID.ToString();
            cmbCash.DataSource = CashClass.GetAllCash(true, true);
            // The cash this machine used last comes first.
            if (cmbCash.DataSource != null && CashClass.SelectedCash != Guid.Empty)
                cmbCash.SelectedValue = CashClass.SelectedCash;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AccountYearClass.DBName))
            {
                MyMessageBox.Show("سال مالی انتخاب نشده است", "ورود به سیستم", MyMessageBoxIcon.Warning);
                return;
            }
            if (!UsersClass.CheckUserPass(txtUserName.Text, txtPassword.Text, true))
            {
                MyMessageBox.Show("نام کاربری یا رمز عبور اشتباه است", "ورود به سیستم", MyMessageBoxIcon.Error);
                txtPassword.Focus();
                return;
            }
            Guid cashID = cmbCash.SelectedValue is Guid id ? id : Guid.Empty;
            int errorNumber = 0;
            bool newCash = false;
            if (!UsersClass.UserLogin(cashID, ValvoToUtilityClass.CurrentUserIsAdmin, ref errorNumber, ref newCash))
            {
                if (newCash)
                    FillCash();
                return;
            }
            // The permissions are read again for the user who has logged in.
            CheckUserPermission.ResetPermissions();
            CashClass.SelectedCash = cashID;
            DataRowView cash = cmbCash.SelectedItem as DataRowView;
            CashClass.CurrentCashName = cash == null ? string.Empty : cash[CashClass.Fields.CashName.ToString()].ToString();
            CashClass.OpenJustQuickSale = cash != null && cash[CashClass.Fields.OpenJustQuickSale.ToString()].ToString() == bool.TrueString;
            CashClass.DontNewAndExit = cash != null && cash[CashClass.Fields.DontNewAndExit.ToString()].ToString() == bool.TrueString;
            UsersClass.SelectedUser = ValvoToUtilityClass.CurrentUserID;
            DialogResult = DialogResult.OK;
        }
    }
}
