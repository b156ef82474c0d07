using System;
using ValvoTo.Classes.Sale;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Sale
{
    /// <summary>
    /// Edits the text of the message sent to the customer after an invoice is saved (SaleSettingsClass.SMSText).
    /// </summary>
    public partial class SaleSMSTextForm : Global.ForInheritForm
    {
        public SaleSMSTextForm()
        {
            InitializeComponent();
            txtText.Text = SaleSettingsClass.SMSText;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            MyMessageBox.Show(SaleSettingsClass.GenerateSMSText(txtText.Text, 1250000, 300000, "بدهکار", "مشتری نمونه", Guid.Empty, true), "نمونه پیام", MyMessageBoxIcon.Information);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SaleSettingsClass.SMSText = txtText.Text;
            Close();
        }
    }
}
