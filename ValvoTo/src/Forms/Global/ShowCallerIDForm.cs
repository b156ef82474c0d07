/*
 * Shows an incoming call. The constructor only stores the phone number and line. Load displays the
 * number, records the call through CallerIDClass.Insert and, when that reports success, reads the
 * new row back by its ID to fill the customer code and name labels. Ok closes with DialogResult.OK
 * and Cancel closes with Cancel.
 */
using ValvoTo.Classes.Global;
using System;

namespace ValvoTo.Forms.Global
{
    public class ShowCallerIDForm : ForInheritForm
    {
        string _phoneNumber;
        int _line;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPhoneNumber;
        private System.Windows.Forms.Label lblCSCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCSName;
        private System.Windows.Forms.Label label5;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;

        /// <summary>
        /// Nothing is recorded here because the insert waits for Load, so building the form without
        /// showing it writes no row.
        /// </summary>
        public ShowCallerIDForm(string phoneNumber, int line)
        {
            InitializeComponent();
            _phoneNumber = phoneNumber;
            _line = line;
        }

        private void ShowCallerIDForm_Load(object sender, EventArgs e)
        {
            lblPhoneNumber.Text = _phoneNumber;
            // The call is recorded on every load, before the user picks either button, so
            // rejecting the call still leaves the inserted row.
            var resutlReturn = ValvoTo.Classes.Global.CallerIDClass.Insert(_phoneNumber, _line);
            if (resutlReturn.WorkProperly)
            {
                System.Data.DataTable dt = ValvoTo.Classes.Global.CallerIDClass.GetCallerID(" WHERE ID = '" + resutlReturn.InsertedRowID.ToString() + "'");
                // When the insert fails or no matching row comes back, the code and name labels
                // keep the designer text "---".
                if (dt != null && dt.Rows.Count > 0)
                {
                    lblCSCode.Text = dt.Rows[0][ValvoTo.Classes.CS.CSClass.Fields.CSCode.ToString()].ToString();
                    lblCSName.Text = dt.Rows[0][ValvoTo.Classes.CS.CSClass.Fields.FullName.ToString()].ToString();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here; the designer gives btnCancel DialogResult.Cancel, which
            // is what a modal caller receives.
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.lblCSCode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCSName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(488, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "تلفن:";
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPhoneNumber.Location = new System.Drawing.Point(42, 35);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(440, 19);
            this.lblPhoneNumber.TabIndex = 1;
            this.lblPhoneNumber.Text = "---";
            // 
            // lblCSCode
            // 
            this.lblCSCode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblCSCode.Location = new System.Drawing.Point(42, 75);
            this.lblCSCode.Name = "lblCSCode";
            this.lblCSCode.Size = new System.Drawing.Size(440, 19);
            this.lblCSCode.TabIndex = 3;
            this.lblCSCode.Text = "---";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(488, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "کد اشتراک:";
            // 
            // lblCSName
            // 
            this.lblCSName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblCSName.Location = new System.Drawing.Point(42, 115);
            this.lblCSName.Name = "lblCSName";
            this.lblCSName.Size = new System.Drawing.Size(440, 19);
            this.lblCSName.TabIndex = 5;
            this.lblCSName.Text = "---";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.Location = new System.Drawing.Point(488, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 19);
            this.label5.TabIndex = 4;
            this.label5.Text = "نام مشترک:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnCancel.Image = ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(166, 188);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 51);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "رد تماس";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnOk.Image = ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(300, 188);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(128, 51);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "قبول تماس";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ShowCallerIDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 291);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblCSName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblCSCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblPhoneNumber);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowCallerIDForm";
            this.Text = "تماس دریافتی";
            this.Load += new System.EventHandler(this.ShowCallerIDForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
