/*
 * Acts as a menu of goods settings, with each button opening its own modal dialog. The coding,
 * unique-good and default-value buttons first show an admin password dialog of type
 * CustomerAdminUser, and open their dialog only if it returns OK. The list-editing button skips
 * the password step.
 */
using System;
using ValvoTo.UserControls.Global;


namespace ValvoTo.Forms.Engin
{
	public partial class GoodSettingsForm : ValvoTo.Forms.Global.ForInheritForm
	{
		public GoodSettingsForm()
		{
			InitializeComponent();
		}
		
		void btnPropDefaultValues_Click(object sender, EventArgs e)
		{
			ValvoTo.Forms.Global.GetAdminPassForm frm = new ValvoTo.Forms.Global.GetAdminPassForm(ValvoTo.Forms.Global.GetAdminPassForm.PasswordType.CustomerAdminUser);
			// Any result other than OK, such as closing the password dialog, skips the settings
			// dialog, but the password form is still disposed afterwards.
			if(frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				PropDefaultValuesForm PropDefaultValuesFrm = new PropDefaultValuesForm();
				PropDefaultValuesFrm.ShowDialog();
				PropDefaultValuesFrm.Dispose();
			}
			frm.Dispose();
		}
		
		void btnCoding_Click(object sender, EventArgs e)
		{
			ValvoTo.Forms.Global.GetAdminPassForm frm = new ValvoTo.Forms.Global.GetAdminPassForm(ValvoTo.Forms.Global.GetAdminPassForm.PasswordType.CustomerAdminUser);
			if(frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				GoodCodingSettingsForm GoodCodingSettingsFrm = new GoodCodingSettingsForm();
				GoodCodingSettingsFrm.ShowDialog();
				GoodCodingSettingsFrm.Dispose();
			}
			frm.Dispose();
		}
		
		void btnEditRefrences_Click(object sender, EventArgs e)
		{
			// Opens the list editor directly, without asking for the admin password.
			EditPropListForm frm = new EditPropListForm(null, false);
			frm.ShowDialog();
			frm.Dispose();
		}
		
		void btnUniqueGoodByProp_Click(object sender, EventArgs e)
		{
			// Same password gate as the other protected buttons.
			ValvoTo.Forms.Global.GetAdminPassForm frm = new ValvoTo.Forms.Global.GetAdminPassForm(ValvoTo.Forms.Global.GetAdminPassForm.PasswordType.CustomerAdminUser);
			if(frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				UniqueGoodByPropForm UniqueGoodByPropFrm = new UniqueGoodByPropForm();
				UniqueGoodByPropFrm.ShowDialog();
				UniqueGoodByPropFrm.Dispose();
			}
			frm.Dispose();
		}
	}
}
