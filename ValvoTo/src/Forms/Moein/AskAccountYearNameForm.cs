using System;
using System.Globalization;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Moein
{
    /// <summary>
    /// Asks the name and year of a new account year. OK hands them to AccountYearClass (its database
    /// is ValvoTo followed by the year); with insert false the caller creates that database and
    /// inserts the year itself.
    /// </summary>
    public partial class AskAccountYearNameForm : ForInheritForm
    {
        private readonly bool _insert;

        public AskAccountYearNameForm(bool insert)
        {
            InitializeComponent();
            _insert = insert;
            nudYear.Value = new PersianCalendar().GetYear(DateTime.Now);
            txtName.Text = "سال مالی " + nudYear.Value;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == string.Empty)
            {
                MyMessageBox.Show("نام سال مالی را وارد نمایید", "خطا", MyMessageBoxIcon.Error);
                return;
            }
            var res = AccountYearClass.Insert(txtName.Text.Trim(), DateTime.Now, DateTime.Now.AddYears(1), true, "ValvoTo" + nudYear.Value, _insert);
            if (!res.WorkProperly && _insert)
            {
                MyMessageBox.Show(res.Message, "خطا", MyMessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
