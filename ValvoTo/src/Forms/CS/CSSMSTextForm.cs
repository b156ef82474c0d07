using System;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// Customer settings: the welcome SMS template sent to a newly registered customer (markers
    /// (1) to (5) are filled by CSClass.GenerateSMSText) and whether new customers take the first
    /// free code instead of the last code plus one.
    /// </summary>
    public partial class CSSMSTextForm : ForInheritForm
    {
        public CSSMSTextForm()
        {
            InitializeComponent();
            txtText.Text = GlobalSettingsClass.RegCSSMS;
            chkUseEmptyCodes.Checked = GlobalSettingsClass.UseEmptyCodesForCS;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GlobalSettingsClass.RegCSSMS = txtText.Text;
            GlobalSettingsClass.UseEmptyCodesForCS = chkUseEmptyCodes.Checked;
        }
    }
}
