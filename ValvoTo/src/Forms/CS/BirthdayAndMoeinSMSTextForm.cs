using System;
using System.Windows.Forms;
using ValvoTo.Classes.SMS;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// Text of the birthday greeting or of the account balance message, opened with the saved
    /// text; OK saves the text back as that message and hands it over in Message. The caller
    /// fills the markers: (1) the name, and for the balance (2) the amount and its state.
    /// </summary>
    public partial class BirthdayAndMoeinSMSTextForm : ForInheritForm
    {
        private readonly bool _birthday;

        public BirthdayAndMoeinSMSTextForm(bool birthday, bool moein)
        {
            InitializeComponent();
            _birthday = birthday;
            if (birthday)
            {
                Text = "متن پیام تبریک تولد";
                txtText.Text = SMSSettingsClass.BirthdayMessage;
                lblHelp.Text = "(1) عنوان و نام مشتری";
            }
            else if (moein)
            {
                Text = "متن پیام مانده حساب";
                txtText.Text = SMSSettingsClass.MoeinMessage;
                lblHelp.Text = "(1) نام طرف حساب   (2) مبلغ و وضعیت مانده";
            }
        }

        public string Message => txtText.Text.Trim();

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_birthday)
                SMSSettingsClass.UpdateBirthdayMessage(txtText.Text);
            else
                SMSSettingsClass.UpdateMoeinMessage(txtText.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
