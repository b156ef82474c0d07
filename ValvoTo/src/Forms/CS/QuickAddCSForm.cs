/*
 * Shows a small dialog that registers a customer from one search string and returns the new
 * record's ID through CSID. The constructor decides whether the string is a name or a phone number
 * and fills the matching boxes. rdoPerson_CheckedChanged switches which name box is required.
 * btnOk_Click validates the input, picks a customer code, inserts the row and, when settings
 * allow, links a default group before closing. Callers show the form as a dialog and read CSID
 * afterwards, where Guid.Empty means nothing was saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.CS
{
    /// <summary>
    /// Registers a customer from a single search string; the caller reads CSID after the dialog
    /// closes.
    /// </summary>
    public class QuickAddCSForm : Global.ForInheritForm
    {
        /// <summary>
        /// Keeps its default Guid.Empty on cancel or a failed insert, and is set to the inserted
        /// row's ID only when the insert reports success.
        /// </summary>
        public Guid CSID { get; set; }
        /// <summary>
        /// Stays true unless a non-digit is found, so an empty string is also treated as a phone
        /// number.
        /// </summary>
        private bool _isphone = true;

        private IContainer components;
        private UserControls.Engin.MyRadioButtonUserControl rdoPerson;
        private UserControls.Engin.MyRadioButtonUserControl rdoFmale;
        private UserControls.Engin.MyRadioButtonUserControl rdoMale;
        private Label label14;
        private Label lblLName;
        private Label lblFName;
        private UserControls.Engin.MyTextBoxUserControl txtName;
        /// <summary>
        /// Groups the gender radios, the last-name box and its label together inside the form.
        /// </summary>
        private Panel pnlPerson;
        private UserControls.Engin.MyTextBoxUserControl txtLName;
        private UserControls.Engin.MyRadioButtonUserControl rdoLegalPerson;
        private Label label2;
        private UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private UserControls.Engin.MyJanusButtonUserControl btnOk;
        private Label label9;
        private UserControls.Engin.MyNumberEditBoxUserControl txtCellPhone;
        private Label label7;
        private UserControls.Engin.MyNumberEditBoxUserControl txtPhone1;

        public QuickAddCSForm(string lName)
        {
            this.InitializeComponent();
            // Any non-digit character makes the input a name; lName must not be null.
            for (int x = 0; x < lName.Length; x++)
            {
                // char.IsDigit accepts any Unicode decimal digit, so Persian or Arabic-Indic
                // digits also count as a phone number; for example "0912" stays a phone and "ab12"
                // becomes a name.
                if (!char.IsDigit(lName[x]))
                {
                    this._isphone = false;
                }
            }
            if (!_isphone)
            {
                // The whole string, digits included, goes to the last-name box, and both phone
                // boxes keep their designer text of "0".
                this.txtLName.Text = lName;
            }
            else
            {
                this.txtLName.Focus();
                // A digits-only input fills both phone boxes and leaves the name for the user to
                // type.
                this.txtPhone1.Text = txtCellPhone.Text = lName;
            }
        }

        /// <summary>
        /// Swaps which name box is required: the last name for a natural person, the company name
        /// for a legal one.
        /// </summary>
        private void rdoPerson_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdoPerson raises this handler, so the else branch runs whenever rdoPerson is
            // not checked.
            if (this.rdoPerson.Checked)
            {
                this.txtLName.IsForce = true;
                this.txtName.IsForce = false;
                this.txtLName.CheckForcing();
                this.txtName.CheckForcing();
                this.lblFName.Text = "نام:";
                this.lblLName.Text = "نام خانوادگی:";
            }
            else
            {
                this.txtLName.IsForce = false;
                this.txtName.IsForce = true;
                this.txtLName.CheckForcing();
                this.txtName.CheckForcing();
                this.lblFName.Text = "نام شرکت/فروشگاه:";
                this.lblLName.Text = "نام طرف کاری:";
            }
        }

        private void txtPhone1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the first phone box goes through the same btnOk_Click path as clicking
                // OK, including the empty-name check.
                this.btnOk.PerformClick();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The required box is checked: the last name for a natural person, the company name for a legal one.
            if ((this.rdoPerson.Checked ? this.txtLName.Text : this.txtName.Text).Trim() == String.Empty)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("لطفا نام مشتری را وارد نمایید", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                return;
            }

            // person stays empty if neither type radio is checked.
            String person = String.Empty;
            if (this.rdoPerson.Checked)
                person = Properties.MyStrings.Default.Person;
            if (this.rdoLegalPerson.Checked)
                person = Properties.MyStrings.Default.Legalperson;

            String gender = String.Empty;
            // Gender is recorded only when its radio is both checked and enabled; otherwise it
            // stays empty.
            if (this.rdoMale.Checked && this.rdoMale.Enabled)
                gender = Properties.MyStrings.Default.Male;
            if (this.rdoFmale.Checked && this.rdoFmale.Enabled)
                gender = Properties.MyStrings.Default.Fmale;

            long code;

            // The code comes either from GetCSEmptyCode or from the last code plus one, e.g. a
            // last code of 1050 gives 1051.
            if (Classes.Global.GlobalSettingsClass.UseEmptyCodesForCS)
                code = Classes.CS.CSClass.GetCSEmptyCode();
            else
            {
                code = Classes.CS.CSClass.GetCSLastCode();
                code++;
            }

            // Most fields of the customer record are passed as empty strings, zeros or fixed
            // flags. Only the type, both names, both phones, gender, the current time, the code
            // and the store ID come from this form or from settings.
            Classes.Global.MethodReturn insertMethod = Classes.CS.CSClass.Insert(Guid.Empty, code, person, txtName.Text, txtLName.Text, txtPhone1.Text, String.Empty, txtCellPhone.Text, String.Empty, String.Empty, String.Empty, gender, String.Empty, String.Empty, DateTime.Now, String.Empty, 0, 0, true, false, false, true, 0, 0, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, Classes.Global.GlobalSettingsClass.StoreID, true, false, true, false, 0.0m, String.Empty, String.Empty, String.Empty);

            // InsertedRowID is read only when WorkProperly is true.
            if (insertMethod.WorkProperly)
                this.CSID = insertMethod.InsertedRowID;
            else
            {
                // CSID is Guid.Empty whenever the insert fails; a generic message is shown when
                // the insert returns none.
                this.CSID = Guid.Empty;
                if (!String.IsNullOrEmpty(insertMethod.Message))
                    MyMessageBoxNamespace.MyMessageBox.Show(insertMethod.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                else
                    MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }

            // The default group link is added here only when customer groups are not kept on the
            // center server and a default group is configured.
            if (insertMethod.WorkProperly && !Classes.Global.CenterServerClass.GroupCustomerInCenterServer && Classes.Global.GlobalSettingsClass.DefaultCustomerGroup != Guid.Empty)
            {
                // Runs only after the customer row exists and uses its InsertedRowID; the dialog
                // closes the same way whatever this call returns.
                Classes.CS.ConCustomerGroupsClass.Insert(Classes.Global.GlobalSettingsClass.DefaultCustomerGroup, insertMethod.InsertedRowID);
            }

            // Reached after both a successful and a failed insert, but not after the empty-name
            // return, so the result is OK either way and CSID tells the two outcomes apart.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Matches btnCancel.DialogResult and the form's CancelButton, so Esc and the button
            // both end with Cancel and leave CSID at Guid.Empty.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void QuickAddCSForm_Activated(object sender, EventArgs e)
        {
            // Focuses the field the constructor left empty: the phone when a name was given, the
            // name when digits were given.
            if (!this._isphone)
                this.txtPhone1.Focus();
            else
                this.txtLName.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null here and only
            // base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rdoPerson.Checked is set before its CheckedChanged handler is attached, so the handler
        /// does not run during setup. The designer's IsForce values (last name required, company
        /// name not) already match the natural-person state, and rdoMale starts checked, so gender
        /// defaults to male.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoPerson = new UserControls.Engin.MyRadioButtonUserControl();
            this.rdoFmale = new UserControls.Engin.MyRadioButtonUserControl();
            this.rdoMale = new UserControls.Engin.MyRadioButtonUserControl();
            this.label14 = new Label();
            this.lblLName = new Label();
            this.lblFName = new Label();
            this.txtName = new UserControls.Engin.MyTextBoxUserControl();
            this.pnlPerson = new Panel();
            this.txtLName = new UserControls.Engin.MyTextBoxUserControl();
            this.rdoLegalPerson = new UserControls.Engin.MyRadioButtonUserControl();
            this.label2 = new Label();
            this.btnCancel = new UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new UserControls.Engin.MyJanusButtonUserControl();
            this.label9 = new Label();
            this.txtCellPhone = new UserControls.Engin.MyNumberEditBoxUserControl();
            this.label7 = new Label();
            this.txtPhone1 = new UserControls.Engin.MyNumberEditBoxUserControl();
            this.pnlPerson.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoPerson
            // 
            this.rdoPerson.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.rdoPerson.AutoSize = true;
            this.rdoPerson.Checked = true;
            this.rdoPerson.Location = new Point(248, 29);
            this.rdoPerson.Name = "rdoPerson";
            this.rdoPerson.Size = new Size(59, 17);
            this.rdoPerson.TabIndex = 66;
            this.rdoPerson.TabStop = true;
            this.rdoPerson.Text = "حقیقی";
            this.rdoPerson.UseVisualStyleBackColor = true;
            this.rdoPerson.CheckedChanged += new EventHandler(this.rdoPerson_CheckedChanged);
            // 
            // rdoFmale
            // 
            this.rdoFmale.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.rdoFmale.AutoSize = true;
            this.rdoFmale.Location = new Point(153, 29);
            this.rdoFmale.Name = "rdoFmale";
            this.rdoFmale.Size = new Size(36, 17);
            this.rdoFmale.TabIndex = 2;
            this.rdoFmale.Text = "زن";
            this.rdoFmale.UseVisualStyleBackColor = true;
            // 
            // rdoMale
            // 
            this.rdoMale.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.rdoMale.AutoSize = true;
            this.rdoMale.Checked = true;
            this.rdoMale.Location = new Point(195, 29);
            this.rdoMale.Name = "rdoMale";
            this.rdoMale.Size = new Size(41, 17);
            this.rdoMale.TabIndex = 1;
            this.rdoMale.TabStop = true;
            this.rdoMale.Text = "مرد";
            this.rdoMale.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new Point(245, 31);
            this.label14.Name = "label14";
            this.label14.Size = new Size(48, 13);
            this.label14.TabIndex = 47;
            this.label14.Text = "جنسیت:";
            // 
            // lblLName
            // 
            this.lblLName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblLName.AutoSize = true;
            this.lblLName.Location = new Point(245, 5);
            this.lblLName.Name = "lblLName";
            this.lblLName.Size = new Size(69, 13);
            this.lblLName.TabIndex = 42;
            this.lblLName.Text = "نام خانوادگی:";
            // 
            // lblFName
            // 
            this.lblFName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblFName.AutoSize = true;
            this.lblFName.Location = new Point(317, 60);
            this.lblFName.Name = "lblFName";
            this.lblFName.Size = new Size(24, 13);
            this.lblFName.TabIndex = 71;
            this.lblFName.Text = "نام:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtName.IsEnglishBox = false;
            this.txtName.IsForce = false;
            this.txtName.Location = new Point(114, 56);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Property = null;
            this.txtName.Size = new Size(196, 21);
            this.txtName.TabIndex = 68;
            // 
            // pnlPerson
            // 
            this.pnlPerson.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pnlPerson.Controls.Add(this.rdoFmale);
            this.pnlPerson.Controls.Add(this.rdoMale);
            this.pnlPerson.Controls.Add(this.label14);
            this.pnlPerson.Controls.Add(this.lblLName);
            this.pnlPerson.Controls.Add(this.txtLName);
            this.pnlPerson.Location = new Point(71, 81);
            this.pnlPerson.Name = "pnlPerson";
            this.pnlPerson.Size = new Size(319, 52);
            this.pnlPerson.TabIndex = 69;
            // 
            // txtLName
            // 
            this.txtLName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtLName.IsEnglishBox = false;
            this.txtLName.IsForce = true;
            this.txtLName.Location = new Point(43, 2);
            this.txtLName.MaxLength = 50;
            this.txtLName.Name = "txtLName";
            this.txtLName.Property = null;
            this.txtLName.Size = new Size(196, 21);
            this.txtLName.TabIndex = 0;
            // 
            // rdoLegalPerson
            // 
            this.rdoLegalPerson.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.rdoLegalPerson.AutoSize = true;
            this.rdoLegalPerson.Location = new Point(183, 29);
            this.rdoLegalPerson.Name = "rdoLegalPerson";
            this.rdoLegalPerson.Size = new Size(59, 17);
            this.rdoLegalPerson.TabIndex = 67;
            this.rdoLegalPerson.Text = "حقوقی";
            this.rdoLegalPerson.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new Point(316, 32);
            this.label2.Name = "label2";
            this.label2.Size = new Size(66, 13);
            this.label2.TabIndex = 70;
            this.label2.Text = "نوع مشتری:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new Size(24, 24);
            this.btnCancel.Location = new Point(114, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(95, 30);
            this.btnCancel.TabIndex = 73;
            this.btnCancel.Text = "خروج";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnOk.Image = Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new Size(24, 24);
            this.btnOk.Location = new Point(215, 220);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(95, 30);
            this.btnOk.TabIndex = 72;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // label9
            // 
            this.label9.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new Point(316, 169);
            this.label9.Name = "label9";
            this.label9.Size = new Size(63, 13);
            this.label9.TabIndex = 77;
            this.label9.Text = "تلفن همراه:";
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.AllowDot = false;
            this.txtCellPhone.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtCellPhone.IsForce = false;
            this.txtCellPhone.IsNumber = true;
            this.txtCellPhone.IsPhone = true;
            this.txtCellPhone.Location = new Point(114, 166);
            this.txtCellPhone.MaxLength = 50;
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Property = null;
            this.txtCellPhone.RaiseEvent = true;
            this.txtCellPhone.RightToLeft = RightToLeft.Yes;
            this.txtCellPhone.Size = new Size(196, 21);
            this.txtCellPhone.TabIndex = 75;
            this.txtCellPhone.Text = "0";
            this.txtCellPhone.TextAlign = HorizontalAlignment.Right;
            this.txtCellPhone.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new Point(316, 142);
            this.label7.Name = "label7";
            this.label7.Size = new Size(38, 13);
            this.label7.TabIndex = 76;
            this.label7.Text = "تلفن1:";
            // 
            // txtPhone1
            // 
            this.txtPhone1.AllowDot = false;
            this.txtPhone1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtPhone1.IsForce = false;
            this.txtPhone1.IsNumber = true;
            this.txtPhone1.IsPhone = true;
            this.txtPhone1.Location = new Point(114, 139);
            this.txtPhone1.MaxLength = 50;
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Property = null;
            this.txtPhone1.RaiseEvent = true;
            this.txtPhone1.RightToLeft = RightToLeft.Yes;
            this.txtPhone1.Size = new Size(196, 21);
            this.txtPhone1.TabIndex = 74;
            this.txtPhone1.Text = "0";
            this.txtPhone1.TextAlign = HorizontalAlignment.Right;
            this.txtPhone1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPhone1.KeyDown += new KeyEventHandler(this.txtPhone1_KeyDown);
            // 
            // QuickAddCSForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(425, 265);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtCellPhone);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPhone1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.rdoPerson);
            this.Controls.Add(this.lblFName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.pnlPerson);
            this.Controls.Add(this.rdoLegalPerson);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuickAddCSForm";
            this.Text = "ثبت سریع مشتری";
            this.Activated += new EventHandler(this.QuickAddCSForm_Activated);
            this.pnlPerson.ResumeLayout(false);
            this.pnlPerson.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
