/*
 * Reads a staff code from the number box and resolves it to an ID. Unknown or inactive staff are
 * rejected with a warning. Otherwise the info form asks for confirmation, and only then is a
 * logout or login recorded. PersonnelClass supplies the lookup and the activity check, while
 * PersonnelInOutClass supplies the current state and the write. The form closes after a recorded
 * change or when the exit button is used.
 */
using ValvoTo.Classes.Personnel;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Personnel
{
    /// <summary>
    /// A single entry toggles presence: it logs out someone already logged in and logs in anyone
    /// else.
    /// </summary>
    public class PersonnelInOutForm : ValvoTo.Forms.Global.ForInheritForm
    {
        private IContainer components;

        private UserControls.Engin.MyNumberEditBoxUserControl nebPersonnelCode;

        private Label label1;

        private UserControls.Engin.MyJanusButtonUserControl btnCancel;

        private UserControls.Engin.MyJanusButtonUserControl btnOk;

        public Guid PersonnelID { get; set; }

        public PersonnelInOutForm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The code box allows no decimal point and starts at 0, so the cast to long gets a
            // whole number. Guid.Empty is treated as no staff with that code.
            Guid personnelID = PersonnelClass.GetPersonnelID((long)nebPersonnelCode.Value);
            if (personnelID != Guid.Empty)
            {
                // Activity is checked before the logged-in state, so inactive staff can neither
                // log in nor log out here.
                if (!PersonnelClass.CheckActivity(personnelID))
                {
                    MyMessageBox.Show("این پرسنل فعال نمیباشد", "هشدار", MyMessageBoxIcon.Warning);
                }
                else
                {
                    // The logged-in state picks the branch. The info form gets false here and true
                    // in the login branch, and that is the only difference between the two calls.
                    if (PersonnelInOutClass.PersonnelIsLogedIn(personnelID))
                    {
                        ShowPersonnelInfoForm showPersonnelInfoForm = new ShowPersonnelInfoForm(personnelID, false);
                        // The change is recorded only when the info form returns OK. Otherwise
                        // this form stays open for another code.
                        if (showPersonnelInfoForm.ShowDialog() == DialogResult.OK)
                        {
                            PersonnelInOutClass.PersonnelLogout(personnelID);
                            // Closing right after the write ties one opening of this dialog to one
                            // recorded change.
                            Close();
                        }
                    }
                    else
                    {
                        ShowPersonnelInfoForm showPersonnelInfoForm = new ShowPersonnelInfoForm(personnelID, true);
                        if (showPersonnelInfoForm.ShowDialog() == DialogResult.OK)
                        {
                            PersonnelInOutClass.PersonnelLogin(personnelID);
                            Close();
                        }
                    }
                }
            }
            else
            {
                // Any code that resolves to Guid.Empty lands here, including the starting 0 if it
                // matches no one, and the form stays open for another try.
                MyMessageBox.Show("پرسنلی با این کد یافت نشد", "هشدار", MyMessageBoxIcon.Warning);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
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
        /// AcceptButton makes Enter run btnOk_Click, and CancelButton makes Escape press the exit
        /// button. The code box starts at 0 and allows no decimal point, which the cast in
        /// btnOk_Click relies on.
        /// </summary>
        private void InitializeComponent()
        {
            nebPersonnelCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            label1 = new System.Windows.Forms.Label();
            btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            SuspendLayout();
            nebPersonnelCode.AllowDot = false;
            nebPersonnelCode.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            nebPersonnelCode.IsForce = true;
            nebPersonnelCode.IsNumber = true;
            nebPersonnelCode.IsPhone = false;
            nebPersonnelCode.Location = new System.Drawing.Point(38, 36);
            nebPersonnelCode.MaxLength = 30;
            nebPersonnelCode.Name = "nebPersonnelCode";
            nebPersonnelCode.Property = null;
            nebPersonnelCode.RaiseEvent = true;
            nebPersonnelCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            nebPersonnelCode.Size = new System.Drawing.Size(367, 30);
            nebPersonnelCode.TabIndex = 0;
            nebPersonnelCode.Text = "0";
            nebPersonnelCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nebPersonnelCode.Value = new decimal(new int[4] { 0, 0, 0, 0 });
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label1.Location = new System.Drawing.Point(411, 39);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(95, 23);
            label1.TabIndex = 1;
            label1.Text = "کد پرسنل:";
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Image = ValvoTo.Properties.Resources.Exit;
            btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            btnCancel.Location = new System.Drawing.Point(164, 101);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(95, 30);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "خروج";
            btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            btnCancel.Click += btnCancel_Click;
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnOk.Image = ValvoTo.Properties.Resources.OK;
            btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnOk.ImageSize = new System.Drawing.Size(24, 24);
            btnOk.Location = new System.Drawing.Point(265, 101);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(95, 30);
            btnOk.TabIndex = 3;
            btnOk.Text = "تایید";
            btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            btnOk.Click += btnOk_Click;
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(525, 150);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(label1);
            Controls.Add(nebPersonnelCode);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PersonnelInOutForm";
            Text = "ورود - خروج پرسنل";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
