/*
 * Lets the user edit the 8 cm receipt print settings kept in SaleSettingsClass. On load, every
 * control is filled from the stored settings, and the stored style number picks one of five style
 * radio buttons and enables its option group. As the user switches, the radio CheckedChanged
 * handlers keep the groups, the preview images and the discounted-unit-price option in step. The
 * style 5 property buttons and the background colour button hold their pending choice in Tag, not
 * in the settings. Only btnOk writes back: it validates style 3 first, then stores every option
 * and folds each radio and sub-option pair back into one style number.
 */
#region

using System;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

#endregion

namespace ValvoTo.Forms.Sale
{
    public partial class Print8CMSettingsForm : ForInheritForm
    {
        public Print8CMSettingsForm()
        {
            InitializeComponent();
        }

        private void Print8CMSettingsForm_Load(object sender, EventArgs e)
        {
            // The time option is shown, loaded and saved only for the admin user.
            if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID)
            {
                chkTime.Visible = true;
                chkTime.Checked = SaleSettingsClass.DontPrintTimeWithDate8cm;
            }

            // The price list is bound only when it has items. With none, the combo stays empty and
            // style 3 cannot pass the check in btnOk_Click.
            PropertyCollection propcol = PricePropertiesClass.GetAllPriceProperties();
            if (propcol != null && propcol.Count > 0)
            {
                cmbPrice1.DataSource = propcol;
                cmbPrice1.DisplayMember = Property.PropertyFields.PropertyName.ToString();
                cmbPrice1.ValueMember = Property.PropertyFields.PropertyID.ToString();
            }

            chkSalesroomName.Checked = SaleSettingsClass.P8SalesroomName;
            chkLogo.Checked = SaleSettingsClass.P8Logo;
            chkGoodCount.Checked = SaleSettingsClass.P8GoodCount;
            chkTotalPrice.Checked = SaleSettingsClass.P8TotalPrice;
            chkUserName.Checked = SaleSettingsClass.P8UserName;
            chkCustomerAddress.Checked = SaleSettingsClass.CustomerAddress;
            chkRemindOfInvoice.Checked = SaleSettingsClass.P8RemindOfInvoice;
            chkShowUnitPriceWithDiscount.Checked = SaleSettingsClass.P8ShowUnitPriceWithDiscount;

            // These Tags hold the pending choice for each style 5 property and for the colour. The
            // btnProp clicks and btnBackColor_Click replace them, and btnOk_Click copies them back
            // into the settings.
            btnProp1.Tag = SaleSettingsClass.Prop1ForStyle5;
            btnProp2.Tag = SaleSettingsClass.Prop2ForStyle5;
            btnProp3.Tag = SaleSettingsClass.Prop3ForStyle5;

            btnBackColor.Tag = SaleSettingsClass.PrintlblBackColor;

            chkPrintRowDesc.Checked = SaleSettingsClass.P8PrintRowDesc;
            // A stored style number packs the radio choice and a sub-option together: 0 or 1 means
            // style 1, 3 and 7 mean style 3 with and without row-wise goods, and 4 and 6 mean
            // style 4 without and with it. Any other value checks no radio and leaves every group
            // disabled.
            int style = SaleSettingsClass.Print8Style;
            if (style == 0 || style == 1)
            {
                // Checking a radio raises its CheckedChanged handler, which also enables the
                // matching group. For style 5 that handler is the only step that enables
                // grpStyle5.
                rdoStyle1.Checked = true;
                grpStyle1.Enabled = true;
            }

            if (style == 2)
            {
                rdoStyle2.Checked = true;
                grpStyle2.Enabled = true;
            }

            if (style == 3 || style == 7)
            {
                rdoStyle3.Checked = true;
                grpStyle3.Enabled = true;
                // Checking this box raises chkStyle3GoodInRow_CheckedChanged, which switches the
                // preview to CS8_3. For style 7 the box stays unchecked, so the designer image
                // CS8_7 remains.
                chkStyle3GoodInRow.Checked = style == 3 ? true : false;
            }

            chkStyle3DiscountPercent.Checked = SaleSettingsClass.PrintStyle3PrintDiscountPercent;

            if (style == 4 || style == 6)
            {
                rdoStyle4.Checked = true;
                grpStyle4.Enabled = true;
                chkStyle4GoodInRow.Checked = style == 6;
            }

            if (style == 5)
            {
                rdoStyle5.Checked = true;
            }

            cmbPrice1.SelectedValue = SaleSettingsClass.PrintPrice1;

            // A stored text replaces the designer default only when it is non-empty, so an empty
            // stored value shows the default text.
            if (SaleSettingsClass.PrintPrice2Name != string.Empty)
            {
                txtPrice2Name.Text = SaleSettingsClass.PrintPrice2Name;
            }

            if (SaleSettingsClass.Style3Message != string.Empty)
            {
                txtStyle3Message.Text = SaleSettingsClass.Style3Message;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The checks run before any setting is written, so a failed check returns with the
            // form still open and nothing saved.
            if (rdoStyle3.Checked)
            {
                // SelectedValue is a Guid only while a bound price item is selected. It is not one
                // when the list was never bound.
                if (!(cmbPrice1.SelectedValue is Guid))
                {
                    MyMessageBox.Show("لطفا قیمت را مشخص نمایید", "نوع قیمت نامشخص",
                        MyMessageBoxIcon.Warning);
                    return;
                }

                if (txtPrice2Name.Text.Trim() == string.Empty)
                {
                    MyMessageBox.Show("لطفا عنوان قیمت دوم را مشخص نمایید", "عنوان قیمت نامشخص",
                        MyMessageBoxIcon.Warning);
                    return;
                }
            }

            SaleSettingsClass.P8SalesroomName = chkSalesroomName.Checked;
            SaleSettingsClass.P8Logo = chkLogo.Checked;
            SaleSettingsClass.P8GoodCount = chkGoodCount.Checked;
            SaleSettingsClass.P8TotalPrice = chkTotalPrice.Checked;
            SaleSettingsClass.P8UserName = chkUserName.Checked;
            SaleSettingsClass.CustomerAddress = chkCustomerAddress.Checked;
            SaleSettingsClass.P8RemindOfInvoice = chkRemindOfInvoice.Checked;
            SaleSettingsClass.P8ShowUnitPriceWithDiscount = chkShowUnitPriceWithDiscount.Checked;
            // This unboxing cast needs btnBackColor.Tag to hold a Color, which Load and
            // btnBackColor_Click both set.
            SaleSettingsClass.PrintlblBackColor = (System.Drawing.Color)btnBackColor.Tag;
            SaleSettingsClass.P8PrintRowDesc = chkPrintRowDesc.Checked;

            if (ValvoToUtilityClass.CurrentUserID == BaseObjects.AdminUserID)
            {
                SaleSettingsClass.DontPrintTimeWithDate8cm = chkTime.Checked;
            }
            SaleSettingsClass.PrintStyle3PrintDiscountPercent = chkStyle3DiscountPercent.Checked;

            // A null Tag leaves the stored property selection as it was.
            if (btnProp1.Tag != null)
            {
                SaleSettingsClass.Prop1ForStyle5 = btnProp1.Tag.ToString();
            }

            if (btnProp2.Tag != null)
            {
                SaleSettingsClass.Prop2ForStyle5 = btnProp2.Tag.ToString();
            }

            if (btnProp3.Tag != null)
            {
                SaleSettingsClass.Prop3ForStyle5 = btnProp3.Tag.ToString();
            }

            // The radio checks are separate ifs, so if more than one radio were checked, the last
            // matching branch would set the stored number. Example: style 4 with
            // chkStyle4GoodInRow checked stores 6, and Load maps 6 back to rdoStyle4 with the box
            // checked.
            if (rdoStyle1.Checked)
            {
                SaleSettingsClass.Print8Style = 1;
            }

            if (rdoStyle2.Checked)
            {
                SaleSettingsClass.Print8Style = 2;
            }

            if (rdoStyle3.Checked)
            {
                if (chkStyle3GoodInRow.Checked)
                {
                    SaleSettingsClass.Print8Style = 3;
                }
                else
                {
                    SaleSettingsClass.Print8Style = 7;
                }
                // The cast cannot fail here, because the check above returns unless SelectedValue
                // is a Guid.
                SaleSettingsClass.PrintPrice1 = (Guid)cmbPrice1.SelectedValue;
                SaleSettingsClass.PrintPrice2Name = txtPrice2Name.Text;
                // The price and message settings are written only for style 3, so the other styles
                // keep the values stored earlier.
                SaleSettingsClass.Style3Message = txtStyle3Message.Text;
            }

            if (rdoStyle4.Checked)
            {
                if (!chkStyle4GoodInRow.Checked)
                {
                    SaleSettingsClass.Print8Style = 4;
                }
                else
                {
                    SaleSettingsClass.Print8Style = 6;
                }
            }

            if (rdoStyle5.Checked)
            {
                SaleSettingsClass.Print8Style = 5;
            }

            MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "تنظیمات چاپ",
                MyMessageBoxIcon.Successfull);

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Unchecking a radio also raises CheckedChanged. Switching from style 1 to style 3
        /// therefore runs this handler with neither 1 nor 5 checked, which clears and disables the
        /// discounted unit price option; btnOk then saves it as false.
        /// </summary>
        private void rdoStyle1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoStyle1.Checked || rdoStyle5.Checked)
            {
                chkShowUnitPriceWithDiscount.Enabled = true;
            }

            if (!(rdoStyle1.Checked || rdoStyle5.Checked))
            {
                chkShowUnitPriceWithDiscount.Enabled = false;
                chkShowUnitPriceWithDiscount.Checked = false;
            }

            grpStyle1.Enabled = rdoStyle1.Checked;
        }

        /// <summary>
        /// Applies the same rule as rdoStyle1_CheckedChanged, since either handler may run
        /// depending on which of the two radios changed state.
        /// </summary>
        private void rdoStyle5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoStyle1.Checked || rdoStyle5.Checked)
            {
                chkShowUnitPriceWithDiscount.Enabled = true;
            }

            if (!(rdoStyle1.Checked || rdoStyle5.Checked))
            {
                chkShowUnitPriceWithDiscount.Enabled = false;
                chkShowUnitPriceWithDiscount.Checked = false;
            }

            grpStyle5.Enabled = rdoStyle5.Checked;
        }

        /// <summary>
        /// Appends the placeholder (1) to the style 3 message; lblDifferentPrice_Click does the
        /// same with (2).
        /// </summary>
        private void lblSalesroomName_Click(object sender, EventArgs e)
        {
            txtStyle3Message.AppendText("(1)");
        }

        private void lblDifferentPrice_Click(object sender, EventArgs e)
        {
            txtStyle3Message.AppendText("(2)");
        }

        private void rdoStyle3_CheckedChanged(object sender, EventArgs e)
        {
            grpStyle3.Enabled = rdoStyle3.Checked;
        }

        /// <summary>
        /// The dialog starts from the stored setting, not from btnProp1.Tag, so a choice made
        /// earlier in this session but not yet saved is not shown again. On OK, the Tag is replaced
        /// with the dialog's SelectedProps; the other two property buttons work the same way.
        /// </summary>
        private void btnProp1_Click(object sender, EventArgs e)
        {
            SelectPropForPrintStyle5Form form = new SelectPropForPrintStyle5Form(SaleSettingsClass.Prop1ForStyle5);
            if (form.ShowDialog() == DialogResult.OK)
            {
                btnProp1.Tag = form.SelectedProps;
            }
        }

        private void btnProp2_Click(object sender, EventArgs e)
        {
            SelectPropForPrintStyle5Form form = new SelectPropForPrintStyle5Form(SaleSettingsClass.Prop2ForStyle5);
            if (form.ShowDialog() == DialogResult.OK)
            {
                btnProp2.Tag = form.SelectedProps;
            }
        }

        private void btnProp3_Click(object sender, EventArgs e)
        {
            SelectPropForPrintStyle5Form form = new SelectPropForPrintStyle5Form(SaleSettingsClass.Prop3ForStyle5);
            if (form.ShowDialog() == DialogResult.OK)
            {
                btnProp3.Tag = form.SelectedProps;
            }
        }

        private void rdoStyle4_CheckedChanged(object sender, EventArgs e)
        {
            grpStyle4.Enabled = rdoStyle4.Checked;
        }

        /// <summary>
        /// Swaps the style 4 preview between CS8_4 when unchecked and CS8_6 when checked, matching
        /// style numbers 4 and 6.
        /// </summary>
        private void chkStyle4GoodInRow_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkStyle4GoodInRow.Checked)
            {
                myPictureBoxUserControl4.Image = Resources.CS8_4;
            }
            else
            {
                myPictureBoxUserControl4.Image = Resources.CS8_6;
            }
        }

        /// <summary>
        /// The dialog opens on the colour held in the Tag. Cancelling leaves the Tag unchanged.
        /// </summary>
        private void btnBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = (System.Drawing.Color)btnBackColor.Tag;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                btnBackColor.Tag = dialog.Color;
            }
        }

        private void chkStyle3GoodInRow_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStyle3GoodInRow.Checked)
            {
                myPictureBoxUserControl3.Image = Resources.CS8_3;
            }
            else
            {
                myPictureBoxUserControl3.Image = Resources.CS8_7;
            }
        }

        private void rdoStyle2_CheckedChanged(object sender, EventArgs e)
        {
            grpStyle2.Enabled = rdoStyle2.Checked;
        }

        /// <summary>
        /// Opens SelectPropForm modally; its result is not read here.
        /// </summary>
        private void btnSelectPropName_Click(object sender, EventArgs e)
        {
            SelectPropForm form = new SelectPropForm();
            form.ShowDialog();
        }
    }
}
