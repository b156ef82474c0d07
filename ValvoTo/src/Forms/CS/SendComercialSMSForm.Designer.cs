using ValvoTo.UserControls.Customers;
using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.CS
{
    partial class SendComercialSMSForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnSend;
        private ShowGroupsOfCustomerCHKLUserControl customerGroups;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDontSendAgain;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccDateFrom;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccDateTo;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCP;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCP1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCP2;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCP3;
        private System.Windows.Forms.Label lblCustomerName;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendComercialSMSForm));
            this.toolbar1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.chkCustomers = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnSend = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.customerGroups = new ValvoTo.UserControls.Customers.ShowGroupsOfCustomerCHKLUserControl();
            this.txtMessage = new ValvoTo.UserControls.Global.SMSTextBoxUserControl();
            this.chkDontSendAgain = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccDateFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccDateTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.chkCP = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkCP1 = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkCP2 = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkCP3 = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ValvoTo.UserControls.Global.ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = true;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(571, 37);
            this.toolbar1.TabIndex = 0;
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(481, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "گروه مشتریان:";
            // 
            // chkCustomers
            // 
            this.chkCustomers.AutoSize = true;
            this.chkCustomers.Location = new System.Drawing.Point(462, 52);
            this.chkCustomers.Name = "chkCustomers";
            this.chkCustomers.Property = null;
            this.chkCustomers.Size = new System.Drawing.Size(90, 17);
            this.chkCustomers.TabIndex = 3;
            this.chkCustomers.Text = "همه مشتریان";
            this.chkCustomers.UseVisualStyleBackColor = true;
            this.chkCustomers.CheckedChanged += new System.EventHandler(this.chkCustomers_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(481, 339);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "متن پیام:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(187, 459);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSend.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnSend.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSend.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSend.Location = new System.Drawing.Point(288, 459);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(95, 30);
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "ارسال";
            this.btnSend.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // customerGroups
            // 
            this.customerGroups.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.customerGroups.CustomerID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.customerGroups.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.customerGroups.LoadAllCustomerGroup = false;
            this.customerGroups.Location = new System.Drawing.Point(92, 197);
            this.customerGroups.Name = "customerGroups";
            this.customerGroups.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.customerGroups.Size = new System.Drawing.Size(383, 133);
            this.customerGroups.TabIndex = 9;
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.txtMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtMessage.Location = new System.Drawing.Point(92, 340);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = false;
            this.txtMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMessage.Size = new System.Drawing.Size(383, 79);
            this.txtMessage.TabIndex = 10;
            // 
            // chkDontSendAgain
            // 
            this.chkDontSendAgain.Location = new System.Drawing.Point(12, 71);
            this.chkDontSendAgain.Name = "chkDontSendAgain";
            this.chkDontSendAgain.Property = null;
            this.chkDontSendAgain.Size = new System.Drawing.Size(540, 63);
            this.chkDontSendAgain.TabIndex = 11;
            this.chkDontSendAgain.Text = "فقط برای مشتریانی که از تاریخ                                                تا تاریخ" +
    "                                               \r\n\r\nپیام با موفقیت ارسال نشده" +
    " است این پیام ارسال شود";
            this.chkDontSendAgain.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chkDontSendAgain.UseVisualStyleBackColor = true;
            this.chkDontSendAgain.CheckedChanged += new System.EventHandler(this.chkDontSendAgain_CheckedChanged);
            // 
            // pccDateFrom
            // 
            this.pccDateFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccDateFrom.CurrentDate = new System.DateTime(2012, 12, 3, 14, 14, 56, 0);
            this.pccDateFrom.Enabled = false;
            this.pccDateFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccDateFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccDateFrom.Location = new System.Drawing.Point(253, 90);
            this.pccDateFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccDateFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccDateFrom.Name = "pccDateFrom";
            this.pccDateFrom.Property = null;
            this.pccDateFrom.Size = new System.Drawing.Size(130, 20);
            this.pccDateFrom.TabIndex = 12;
            // 
            // pccDateTo
            // 
            this.pccDateTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pccDateTo.CurrentDate = new System.DateTime(2012, 12, 3, 14, 14, 56, 0);
            this.pccDateTo.Enabled = false;
            this.pccDateTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccDateTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccDateTo.Location = new System.Drawing.Point(77, 90);
            this.pccDateTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccDateTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccDateTo.Name = "pccDateTo";
            this.pccDateTo.Property = null;
            this.pccDateTo.Size = new System.Drawing.Size(130, 20);
            this.pccDateTo.TabIndex = 13;
            // 
            // chkCP
            // 
            this.chkCP.AutoSize = true;
            this.chkCP.Checked = true;
            this.chkCP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCP.Location = new System.Drawing.Point(397, 156);
            this.chkCP.Name = "chkCP";
            this.chkCP.Property = null;
            this.chkCP.Size = new System.Drawing.Size(78, 17);
            this.chkCP.TabIndex = 14;
            this.chkCP.Text = "تلفن همراه";
            this.chkCP.UseVisualStyleBackColor = true;
            // 
            // chkCP1
            // 
            this.chkCP1.AutoSize = true;
            this.chkCP1.Location = new System.Drawing.Point(301, 156);
            this.chkCP1.Name = "chkCP1";
            this.chkCP1.Property = null;
            this.chkCP1.Size = new System.Drawing.Size(87, 17);
            this.chkCP1.TabIndex = 15;
            this.chkCP1.Text = "تلفن همراه 1";
            this.chkCP1.UseVisualStyleBackColor = true;
            // 
            // chkCP2
            // 
            this.chkCP2.AutoSize = true;
            this.chkCP2.Location = new System.Drawing.Point(205, 156);
            this.chkCP2.Name = "chkCP2";
            this.chkCP2.Property = null;
            this.chkCP2.Size = new System.Drawing.Size(87, 17);
            this.chkCP2.TabIndex = 16;
            this.chkCP2.Text = "تلفن همراه 2";
            this.chkCP2.UseVisualStyleBackColor = true;
            // 
            // chkCP3
            // 
            this.chkCP3.AutoSize = true;
            this.chkCP3.Location = new System.Drawing.Point(109, 156);
            this.chkCP3.Name = "chkCP3";
            this.chkCP3.Property = null;
            this.chkCP3.Size = new System.Drawing.Size(87, 17);
            this.chkCP3.TabIndex = 17;
            this.chkCP3.Text = "تلفن همراه 3";
            this.chkCP3.UseVisualStyleBackColor = true;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.lblCustomerName.Location = new System.Drawing.Point(389, 431);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(88, 13);
            this.lblCustomerName.TabIndex = 18;
            this.lblCustomerName.Text = "(1) = نام مشتری";
            this.lblCustomerName.Click += new System.EventHandler(this.lblCustomerName_Click);
            // 
            // SendComercialSMSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 502);
            this.Controls.Add(this.lblCustomerName);
            this.Controls.Add(this.chkCP3);
            this.Controls.Add(this.chkCP2);
            this.Controls.Add(this.chkCP1);
            this.Controls.Add(this.chkCP);
            this.Controls.Add(this.pccDateTo);
            this.Controls.Add(this.pccDateFrom);
            this.Controls.Add(this.chkDontSendAgain);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.customerGroups);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkCustomers);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolbar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendComercialSMSForm";
            this.Text = "ارسال پیام تبلیغاتی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendComercialSMSForm_FormClosing);
            this.Load += new System.EventHandler(this.SendComercialSMSForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolbarUserControl toolbar1;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCustomers;
        private System.Windows.Forms.Label label2;
        private SMSTextBoxUserControl txtMessage;
    }
}
