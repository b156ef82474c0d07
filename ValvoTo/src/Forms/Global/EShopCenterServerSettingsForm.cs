/*
 * Copies the four e-shop settings from EShopCenterCerverSettingsClass into the designer's boxes.
 * On save it writes them back, trimming all but the password, and persists them with Save.
 */
using System;
using MyMessageBoxNamespace;
using ValvoTo.Classes.EShopClass;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Settings of the catalogue (e-shop) center server: its address and password and the store's
    /// name and address sent to it, saved through EShopCenterCerverSettingsClass.
    /// </summary>
    public partial class EShopCenterServerSettingsForm : ForInheritForm
    {
        public EShopCenterServerSettingsForm()
        {
            InitializeComponent();
            txtAddress.Text = EShopCenterCerverSettingsClass.EShopCenterServerAddress;
            txtPass.Text = EShopCenterCerverSettingsClass.EShopCenterServerPass;
            txtStoreName.Text = EShopCenterCerverSettingsClass.StoreName;
            txtStoreAddress.Text = EShopCenterCerverSettingsClass.StoreAddress;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The static properties change before Save runs. When Save returns false they keep the
            // new values, no message is shown here and the form stays open.
            EShopCenterCerverSettingsClass.EShopCenterServerAddress = txtAddress.Text.Trim();
            EShopCenterCerverSettingsClass.EShopCenterServerPass = txtPass.Text;
            EShopCenterCerverSettingsClass.StoreName = txtStoreName.Text.Trim();
            EShopCenterCerverSettingsClass.StoreAddress = txtStoreAddress.Text.Trim();
            if (EShopCenterCerverSettingsClass.Save())
            {
                MyMessageBox.Show("تنظیمات ذخیره شد", "", MyMessageBoxIcon.Information);
                Close();
            }
        }
    }
}
