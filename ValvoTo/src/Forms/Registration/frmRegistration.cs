using System;
using System.Windows.Forms;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Registration
{
    /// <summary>
    /// Shows this machine's PC code and the first date for an access code request. The maker's
    /// access-code check is not part of this source, so an entered code is never accepted and this
    /// form unlocks nothing.
    /// </summary>
    public partial class frmRegistration : Form
    {
        public frmRegistration(DateTime firstDate, string firstShamsiDate)
        {
            InitializeComponent();
            txtFirstDate.Text = firstShamsiDate + "  (" + firstDate.ToString("yyyy/MM/dd") + ")";
        }

        public string PCCode
        {
            get { return txtPCCode.Text; }
            set { txtPCCode.Text = value; }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            txtPCCode.SelectAll();
            txtPCCode.Copy();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            MyMessageBox.Show("کد دستیابی وارد شده پذیرفته نشد" + Environment.NewLine + "جهت دریافت کد دستیابی، کد رایانه را به پشتیبانی اعلام نمایید", "ثبت برنامه", MyMessageBoxIcon.Error);
        }
    }
}
