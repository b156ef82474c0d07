/*
 * Shows and edits the sale commission settings kept in static properties of SaleSettingsClass. On
 * load, two check boxes and one of four commission-mode radio buttons are set from those
 * properties. The save button writes the same properties back from the controls and then shows a
 * success message. The exit button just closes the form, so any unsaved changes are dropped.
 */
using ValvoTo.Classes.Sale;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Personnel
{
    public class PersonnelCommissionSettingsForm : ValvoTo.Forms.Global.ForInheritForm
    {
        /// <summary>
        /// Container disposed in Dispose when non-null.
        /// </summary>
        private IContainer components;

        private UserControls.Engin.MyCheckedBoxUserControl chkDontShowSallerAmount;

        private UserControls.Engin.MyRadioButtonUserControl rdoCommissionGood;

        private UserControls.Engin.MyCheckedBoxUserControl chkCalculatePersonnel;

        private UserControls.Engin.MyRadioButtonUserControl rdoCommissionInvoice;

        private UserControls.Engin.MyRadioButtonUserControl rdoCommissionMixMode;

        private UserControls.Engin.MyRadioButtonUserControl rdoCommissionGroup;

        private PictureBox pictureBox2;

        private UserControls.Engin.MyJanusButtonUserControl btnCancel;

        private UserControls.Engin.MyJanusButtonUserControl btnOk;

        private Label label8;

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label4;

        public PersonnelCommissionSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the Load event hooked in InitializeComponent. Each mode test returns once it has
        /// checked its button. If CommisionMode matches none of the four values, the designer
        /// default, rdoCommissionGroup checked, stays in place.
        /// </summary>
        private void PersonnelCommissionSettingsForm_Load(object sender, EventArgs e)
        {
            chkCalculatePersonnel.Checked = SaleSettingsClass.CalculatePersonnel;
            chkDontShowSallerAmount.Checked = SaleSettingsClass.DontShowSallerAmountInSaleForm;
            if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Group)
            {
                rdoCommissionGroup.Checked = true;
                return;
            }
            if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Good)
            {
                rdoCommissionGood.Checked = true;
                return;
            }
            if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.Invoice)
            {
                rdoCommissionInvoice.Checked = true;
                return;
            }
            if (SaleSettingsClass.CommisionMode == SaleSettingsClass.CommisionModeEnum.MixMode)
            {
                rdoCommissionMixMode.Checked = true;
            }
        }

        /// <summary>
        /// The check boxes are saved first. The mode is then taken from the first checked radio
        /// button in the order Group, Good, Invoice, MixMode. If none is checked, CommisionMode
        /// keeps its previous value.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            SaleSettingsClass.CalculatePersonnel = chkCalculatePersonnel.Checked;
            SaleSettingsClass.DontShowSallerAmountInSaleForm = chkDontShowSallerAmount.Checked;
            if (rdoCommissionGroup.Checked)
            {
                SaleSettingsClass.CommisionMode = SaleSettingsClass.CommisionModeEnum.Group;
            }
            else
            {
                if (rdoCommissionGood.Checked)
                {
                    SaleSettingsClass.CommisionMode = SaleSettingsClass.CommisionModeEnum.Good;
                }
                else
                {
                    if (rdoCommissionInvoice.Checked)
                    {
                        SaleSettingsClass.CommisionMode = SaleSettingsClass.CommisionModeEnum.Invoice;
                    }
                    else
                    {
                        if (rdoCommissionMixMode.Checked)
                        {
                            SaleSettingsClass.CommisionMode = SaleSettingsClass.CommisionModeEnum.MixMode;
                        }
                    }
                }
            }
            // Shown whichever branch ran, including the one that leaves the mode unchanged.
            MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "ذخیره تنظیمات", MyMessageBoxIcon.Information);
        }

        /// <summary>
        /// Closes the form without reading any control, so SaleSettingsClass keeps the values it
        /// had.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Load and Click handlers, so the constructor must call
        /// it before the form is shown. rdoCommissionGroup starts checked here, which is the
        /// fallback selection when the load handler matches no mode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelCommissionSettingsForm));
            chkDontShowSallerAmount = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            rdoCommissionGood = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            chkCalculatePersonnel = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            rdoCommissionInvoice = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            rdoCommissionMixMode = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            rdoCommissionGroup = new ValvoTo.UserControls.Engin.MyRadioButtonUserControl();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            label8 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            SuspendLayout();
            chkDontShowSallerAmount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkDontShowSallerAmount.AutoSize = true;
            chkDontShowSallerAmount.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            chkDontShowSallerAmount.Location = new System.Drawing.Point(360, 434);
            chkDontShowSallerAmount.Name = "chkDontShowSallerAmount";
            chkDontShowSallerAmount.Property = null;
            chkDontShowSallerAmount.Size = new System.Drawing.Size(294, 18);
            chkDontShowSallerAmount.TabIndex = 15;
            chkDontShowSallerAmount.Text = "درصد و مبلغ پورسانت در فرم فروش نمایش داده نشود";
            chkDontShowSallerAmount.UseVisualStyleBackColor = true;
            rdoCommissionGood.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            rdoCommissionGood.AutoSize = true;
            rdoCommissionGood.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            rdoCommissionGood.Location = new System.Drawing.Point(563, 173);
            rdoCommissionGood.Name = "rdoCommissionGood";
            rdoCommissionGood.Size = new System.Drawing.Size(91, 18);
            rdoCommissionGood.TabIndex = 14;
            rdoCommissionGood.Text = "نسبت به کالا";
            rdoCommissionGood.UseVisualStyleBackColor = true;
            chkCalculatePersonnel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkCalculatePersonnel.AutoSize = true;
            chkCalculatePersonnel.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            chkCalculatePersonnel.Location = new System.Drawing.Point(457, 343);
            chkCalculatePersonnel.Name = "chkCalculatePersonnel";
            chkCalculatePersonnel.Property = null;
            chkCalculatePersonnel.Size = new System.Drawing.Size(197, 18);
            chkCalculatePersonnel.TabIndex = 13;
            chkCalculatePersonnel.Text = "محاسبه پورسانت در نبود فروشنده";
            chkCalculatePersonnel.UseVisualStyleBackColor = true;
            rdoCommissionInvoice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            rdoCommissionInvoice.AutoSize = true;
            rdoCommissionInvoice.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            rdoCommissionInvoice.Location = new System.Drawing.Point(518, 11);
            rdoCommissionInvoice.Name = "rdoCommissionInvoice";
            rdoCommissionInvoice.Size = new System.Drawing.Size(136, 18);
            rdoCommissionInvoice.TabIndex = 12;
            rdoCommissionInvoice.Text = "نسبت به فاکتور فروش";
            rdoCommissionInvoice.UseVisualStyleBackColor = true;
            rdoCommissionMixMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            rdoCommissionMixMode.AutoSize = true;
            rdoCommissionMixMode.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            rdoCommissionMixMode.Location = new System.Drawing.Point(518, 254);
            rdoCommissionMixMode.Name = "rdoCommissionMixMode";
            rdoCommissionMixMode.Size = new System.Drawing.Size(136, 18);
            rdoCommissionMixMode.TabIndex = 11;
            rdoCommissionMixMode.Text = "ترکیبی (فاکتور و گروه)";
            rdoCommissionMixMode.UseVisualStyleBackColor = true;
            rdoCommissionGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            rdoCommissionGroup.AutoSize = true;
            rdoCommissionGroup.Checked = true;
            rdoCommissionGroup.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            rdoCommissionGroup.Location = new System.Drawing.Point(537, 92);
            rdoCommissionGroup.Name = "rdoCommissionGroup";
            rdoCommissionGroup.Size = new System.Drawing.Size(117, 18);
            rdoCommissionGroup.TabIndex = 11;
            rdoCommissionGroup.TabStop = true;
            rdoCommissionGroup.Text = "نسبت به گروه کالا";
            rdoCommissionGroup.UseVisualStyleBackColor = true;
            pictureBox2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            pictureBox2.Image = (System.Drawing.Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new System.Drawing.Point(2, 333);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(657, 3);
            pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 219;
            pictureBox2.TabStop = false;
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Image = ValvoTo.Properties.Resources.Exit;
            btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            btnCancel.Location = new System.Drawing.Point(235, 474);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(95, 37);
            btnCancel.TabIndex = 221;
            btnCancel.Text = "خروج";
            btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Image = ValvoTo.Properties.Resources.OK;
            btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnOk.ImageSize = new System.Drawing.Size(24, 24);
            btnOk.Location = new System.Drawing.Point(336, 474);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(95, 37);
            btnOk.TabIndex = 220;
            btnOk.Text = "ذخیره";
            btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            label8.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            label8.BackColor = System.Drawing.Color.FromArgb(245, 126, 29);
            label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label8.ForeColor = System.Drawing.Color.FromArgb(0, 0, 129);
            label8.Location = new System.Drawing.Point(12, 33);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(625, 47);
            label8.TabIndex = 222;
            label8.Text = "در این حالت بعد از انتخاب کالاها در فاکتور در قسمت فروشنده، فروشنده مورد نظر را انتخاب میکنید، درصد پورسانت در فرم تعریف پرسنل تعیین میشود";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            label1.BackColor = System.Drawing.Color.FromArgb(245, 126, 29);
            label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 129);
            label1.Location = new System.Drawing.Point(12, 114);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(625, 47);
            label1.TabIndex = 223;
            label1.Text = "برای استفاده از این حالت ابتدا در فرم (تعیین پورسانت نسبت به گروه کالا) که در زیر منوی پرسنل میباشد، تعین کنید به کدام پرسنل از کدام گروه کالا چند درصد پورسانت تعلق میگیرد";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            label2.BackColor = System.Drawing.Color.FromArgb(245, 126, 29);
            label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 129);
            label2.Location = new System.Drawing.Point(12, 195);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(625, 47);
            label2.TabIndex = 224;
            label2.Text = "برای استفاده از این حالت ابتدا در فرم (تعیین پورسانت نسبت به کالا) که در زیر منوی پرسنل میباشد، تعین کنید به کدام پرسنل از کدام کالا چند درصد پورسانت تعلق میگیرد";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            label3.BackColor = System.Drawing.Color.FromArgb(245, 126, 29);
            label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 129);
            label3.Location = new System.Drawing.Point(12, 276);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(625, 47);
            label3.TabIndex = 225;
            label3.Text = "این گزینه برای زمانیست که به بیش از یک فروشنده از یک گروه کالا پورسانت تعلق میگیرد، در این حالت درصد پورسانت در فرم (تعیین پورسانت نسبت به گروه کالا) تعیین میشود و فروشنده زمان ثبت فاکتور";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            label4.BackColor = System.Drawing.Color.FromArgb(245, 126, 29);
            label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 129);
            label4.Location = new System.Drawing.Point(12, 365);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(625, 58);
            label4.TabIndex = 226;
            label4.Text = "در صورتی که این گزینه خاموش باشد برای محاسبه خودکار پورسانت و نمایش فروشنده در فرم فروش حتما باید ابتدا ورود فروشنده به مجموعه ثبت شود، فرم اعلام ورود در منوی اصلی میباشد که با کلید F12 نیز باز میشود";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(666, 523);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(label8);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(pictureBox2);
            Controls.Add(chkDontShowSallerAmount);
            Controls.Add(chkCalculatePersonnel);
            Controls.Add(rdoCommissionGood);
            Controls.Add(rdoCommissionMixMode);
            Controls.Add(rdoCommissionInvoice);
            Controls.Add(rdoCommissionGroup);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "PersonnelCommissionSettingsForm";
            Text = "   تنظیمات محاسبه پورسانت";
            Load += new System.EventHandler(PersonnelCommissionSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
