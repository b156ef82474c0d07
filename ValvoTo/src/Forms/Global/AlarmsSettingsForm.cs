/*
 * Copies the alarm options from the static AlarmSettingsClass into check boxes, day counters and a
 * radio pair when the form loads, and writes them back only when OK is clicked, then shows a
 * success message and closes. Cancel closes without saving, so edits made on the form are dropped.
 * The CheckedChanged handlers keep each day counter, or the radio pair, enabled only while its
 * check box is checked.
 */
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin;
using MyMessageBoxNamespace;
using System;
using System.Windows.Forms;
using ValvoTo.Properties;

namespace ValvoTo.Forms.Global
{
    public partial class AlarmsSettingsForm : ForInheritForm
    {
        public AlarmsSettingsForm()
        {
            InitializeComponent();
        }

        private void AlarmsSettingsForm_Load(object sender, EventArgs e)
        {
            //نمایش بدهکاران
            nudDebtorsDay.Enabled = chkShowDebtors.Checked = AlarmSettingsClass.Debtors;
            // NumericUpDown throws if the stored day count lies outside the designer range of 1 to
            // 365, so the saved setting must stay within that range.
            nudDebtorsDay.Value = AlarmSettingsClass.DebtorsDay;
            //نمایش چک پرداختنی
            nudChequeDay.Enabled = chkPayCheque.Checked = AlarmSettingsClass.PayCheques;
            nudChequeDay.Value = AlarmSettingsClass.ChequeDay;
            chkReturnCheque.Checked = AlarmSettingsClass.ReturnCheque;
            chkBirthday.Checked = AlarmSettingsClass.Birthday;
            chkPersonnel.Checked = AlarmSettingsClass.Personnel;
            chkLastSale.Checked = AlarmSettingsClass.LastSale;
            rdoLastSaleForCurrentCash.Checked = AlarmSettingsClass.LastSaleForCurrentCash;
            // Derives the second radio from the stored flag so that exactly one of the pair shows
            // as selected.
            rdoLastSaleForAllCash.Checked = !rdoLastSaleForCurrentCash.Checked;
        }

        #region Event Control

        private void btnOk_Click(object sender, EventArgs e)
        {
            //نمایش بدهکاران
            AlarmSettingsClass.Debtors = chkShowDebtors.Checked;
            // The counter shows no decimal places, so the int cast keeps the whole day count
            // unchanged, for example 30 stays 30.
            AlarmSettingsClass.DebtorsDay = (int)nudDebtorsDay.Value;

            //نمایش چک پرداختنی
            AlarmSettingsClass.PayCheques = chkPayCheque.Checked;
            AlarmSettingsClass.ChequeDay = (int)nudChequeDay.Value;

            //نمایش چک برگشتی
            AlarmSettingsClass.ReturnCheque = chkReturnCheque.Checked;

            //نمایش تاریخ تولد
            AlarmSettingsClass.Birthday = chkBirthday.Checked;

            //نمایش پرسنل
            AlarmSettingsClass.Personnel = chkPersonnel.Checked;

            //نمایش آخرین فروش
            AlarmSettingsClass.LastSale = chkLastSale.Checked;
            AlarmSettingsClass.LastSaleForCurrentCash = rdoLastSaleForCurrentCash.Checked;
            rdoLastSaleForAllCash.Checked = !rdoLastSaleForCurrentCash.Checked;

            MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "ذخیره تنظیمات", MyMessageBoxIcon.Information);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chkPayCheque_CheckedChanged(object sender, EventArgs e)
        {
            nudChequeDay.Enabled = chkPayCheque.Checked;
        }

        private void chkLastSale_CheckedChanged(object sender, EventArgs e)
        {
            // Both choices of which cash desk the last sale comes from follow the single last-sale
            // check box.
            rdoLastSaleForCurrentCash.Enabled = rdoLastSaleForAllCash.Enabled = chkLastSale.Checked;
        }

        private void chkShowDebtors_CheckedChanged(object sender, EventArgs e)
        {
            nudDebtorsDay.Enabled = chkShowDebtors.Checked;
        }
        #endregion
    }
}
