/*
 * Loads the current good search box settings into check boxes, a font size spinner and a price
 * property list. It writes them back only when Save is pressed; Cancel closes without touching
 * them.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Settings of the good search box (GoodTextBoxSettingsClass): what its list shows, how it
    /// searches, its font size and the price it shows.
    /// </summary>
    public partial class GoodTextBoxSettingsForm : ForInheritForm
    {
        public GoodTextBoxSettingsForm()
        {
            InitializeComponent();
            chkStartWith.Checked = GoodTextBoxSettingsClass.GoodNameStartWith;
            chkShowPrice.Checked = GoodTextBoxSettingsClass.ShowPrice;
            chkShowCode.Checked = GoodTextBoxSettingsClass.ShowCode;
            chkShowGoodCount.Checked = GoodTextBoxSettingsClass.ShowGoodCount;
            chkSearchSecondChar.Checked = GoodTextBoxSettingsClass.SearchSecondChar;
            chkJustHasCount.Checked = GoodTextBoxSettingsClass.JustHasCount;
            // The designer limits the spinner to 8–20, so a stored size outside that range makes
            // this assignment throw.
            nudFontSize.Value = GoodTextBoxSettingsClass.FontSize;
            var props = PricePropertiesClass.GetAllPriceProperties();
            if (props != null)
                foreach (Property p in props)
                {
                    cmbPriceProp.Items.Add(p);
                    // Items are Property objects shown by PropertyName. When no ID matches,
                    // nothing is selected and Save keeps the stored PriceProp.
                    if (p.PropertyID == GoodTextBoxSettingsClass.PriceProp)
                        cmbPriceProp.SelectedItem = p;
                }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            GoodTextBoxSettingsClass.GoodNameStartWith = chkStartWith.Checked;
            GoodTextBoxSettingsClass.ShowPrice = chkShowPrice.Checked;
            GoodTextBoxSettingsClass.ShowCode = chkShowCode.Checked;
            GoodTextBoxSettingsClass.ShowGoodCount = chkShowGoodCount.Checked;
            GoodTextBoxSettingsClass.SearchSecondChar = chkSearchSecondChar.Checked;
            GoodTextBoxSettingsClass.JustHasCount = chkJustHasCount.Checked;
            GoodTextBoxSettingsClass.FontSize = (int)nudFontSize.Value;
            if (cmbPriceProp.SelectedItem is Property p)
                GoodTextBoxSettingsClass.PriceProp = p.PropertyID;
            // Setting DialogResult closes the dialog and reports OK to the caller, after every
            // setting has been assigned.
            DialogResult = DialogResult.OK;
        }
    }
}
