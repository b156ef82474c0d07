namespace ValvoTo.Forms.StokTaking
{
    partial class StokTakingOnlineForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbCounterUser = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbRegisterUser = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbCounterUser
            // 
            this.cmbCounterUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCounterUser.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCounterUser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCounterUser.FormattingEnabled = true;
            this.cmbCounterUser.IsForce = true;
            this.cmbCounterUser.Location = new System.Drawing.Point(365, 6);
            this.cmbCounterUser.Name = "cmbCounterUser";
            this.cmbCounterUser.Property = null;
            this.cmbCounterUser.Size = new System.Drawing.Size(206, 21);
            this.cmbCounterUser.TabIndex = 309;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(577, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 311;
            this.label4.Text = "کاربر شمارنده:";
            // 
            // cmbRegisterUser
            // 
            this.cmbRegisterUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRegisterUser.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbRegisterUser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRegisterUser.FormattingEnabled = true;
            this.cmbRegisterUser.IsForce = true;
            this.cmbRegisterUser.Location = new System.Drawing.Point(365, 33);
            this.cmbRegisterUser.Name = "cmbRegisterUser";
            this.cmbRegisterUser.Property = null;
            this.cmbRegisterUser.Size = new System.Drawing.Size(206, 21);
            this.cmbRegisterUser.TabIndex = 310;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(577, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 312;
            this.label3.Text = "کاربر ثبت کننده:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbCounterUser);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbRegisterUser);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 424);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(666, 59);
            this.panel1.TabIndex = 313;
            // 
            // StokTakingOnlineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 483);
            this.Controls.Add(this.panel1);
            this.Name = "StokTakingOnlineForm";
            this.Text = "انبار گردانی آنلاین";
            this.Load += new System.EventHandler(this.StokTakingOnlineForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbCounterUser;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbRegisterUser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
    }
}
