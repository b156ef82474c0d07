/*
 * Lets the user pick or type a text message, send it to one phone number, and add, edit or delete
 * stored messages. On Load, and again after each add, edit or delete dialog closes, the stored
 * messages are reloaded into the combo box. The combo box's displayed text, not only its selected
 * item, is what gets sent. _message holds optional starting text from the second constructor; each
 * refresh writes it into the combo box until a send clears it. Sending passes a permission check,
 * two empty-field checks and a yes/no confirmation before the send call, then shows the returned
 * result string.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.SMS;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;


namespace ValvoTo.Forms.SMS
{
    public class SendManualSMSForm : ForInheritForm
    {
        /// <summary>
        /// Starting text for the message box; it is null when the one-argument constructor is used.
        /// </summary>
        private string _message;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private UserControls.Engin.MyComboBoxUserControl cmbMessages;
        private Janus.Windows.EditControls.UIButton btnDeleteSMS;
        private Janus.Windows.EditControls.UIButton btnEditSMS;
        private Janus.Windows.EditControls.UIButton btnNewSMS;
        private Janus.Windows.EditControls.UIButton btnSendSMS;
        private Janus.Windows.EditControls.UIButton btnCancel;
        private UserControls.Engin.MyTextBoxUserControl txtPhone;
        public SendManualSMSForm(string cellphone)
        {
            InitializeComponent();
            txtPhone.Text = cellphone;
        }
        /// <summary>
        /// The text is only stored here; RefreshMessages puts it into the combo box on Load, after
        /// the list has been bound.
        /// </summary>
        public SendManualSMSForm(string cellphone, string text)
        {
            InitializeComponent();
            txtPhone.Text = cellphone;
            _message = text;
        }

        private void SendManualSMSForm_Load(object sender, EventArgs e)
        {
            RefreshMessages();
        }
        /// <summary>
        /// بارگزاری پیام های ثبت شده
        /// </summary>
        private void RefreshMessages()
        {
            // The list shows each message's Message field and uses its ID field as the value; the
            // edit and delete handlers expect that value to be a Guid.
            cmbMessages.DataSource = SMSMessagesClass.GetAllMessages();
            cmbMessages.DisplayMember = SMSMessagesClass.Fields.Message.ToString();
            cmbMessages.ValueMember = SMSMessagesClass.Fields.ID.ToString();
            if (cmbMessages.Items.Count > 0)
                cmbMessages.SelectedIndex = 0;
            else
                cmbMessages.Text = string.Empty;

            // Whichever branch ran above, the box text is then replaced by _message, so starting
            // text passed in survives every reload until a send clears it.
            cmbMessages.Text = _message;
        }
        /// <summary>
        /// ایمجاد پیام جدید
        /// </summary>
        private void btnNewSMS_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the list is reloaded only after it closes; Guid.Empty and
            // empty text are passed for a new message.
            var manageMessagesForm = new ManageMessagesForm("ثبت پیام جدید", "", Guid.Empty);
            manageMessagesForm.ShowDialog();
            RefreshMessages();
        }
        /// <summary>
        /// ویرایش پیام انتخاب شده
        /// </summary>
        private void btnEditSMS_Click(object sender, EventArgs e)
        {
            // The check passes only when a bound item is selected and its ID is a Guid; otherwise
            // an error box is shown and nothing opens.
            if (cmbMessages.SelectedValue != null && cmbMessages.SelectedValue is Guid)
            {
                // The dialog gets the box's current text, which the user may have changed,
                // together with the selected item's ID.
                var manageMessagesForm = new ManageMessagesForm("ویرایش پیام", cmbMessages.Text, (Guid)cmbMessages.SelectedValue);
                manageMessagesForm.ShowDialog();
                RefreshMessages();
            }
            else
                MyMessageBox.Show("لطفا پیام مورد نظر را انتخاب نمایید", "ویرایش پیام", MyMessageBoxButton.OK, MyMessageBoxIcon.Error);
        }
        /// <summary>
        /// حذف پیام از لیست پیام ها
        /// </summary>
        private void btnDeleteSMS_Click(object sender, EventArgs e)
        {
            if (cmbMessages.SelectedValue != null && cmbMessages.SelectedValue is Guid)
            {
                // Answering No leaves the message in place; after a delete, the reload removes it
                // from the list.
                if (MyMessageBox.Show("از حذف پیام اطمینان دارید؟", "حذف پیام", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question)
                  == DialogResult.No) return;
                SMSMessagesClass.Delete((Guid)cmbMessages.SelectedValue);
                RefreshMessages();
            }
            else
                MyMessageBox.Show("لطفا پیام مورد نظر را انتخاب نمایید", "حذف پیام", MyMessageBoxButton.OK, MyMessageBoxIcon.Error);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            // Checks run in order: insert permission for sending, then the phone number, then the
            // message text, then confirmation. The first one that fails stops the send.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SendSMS, UserAllowsEnum.AllowInsert, "", false))
            {
                MyMessageBox.Show("شما اجازه ارسال پیام ندارید", "ارسال پیام کوتاه", MyMessageBoxIcon.Warning);
                return;
            }
            // A field that holds only whitespace counts as empty.
            if (txtPhone.Text.Trim() == string.Empty)
            {
                MyMessageBox.Show("شماره گیرنده نامشخص است", "ارسال پیام کوتاه", MyMessageBoxIcon.Error);
                return;
            }
            if (cmbMessages.Text.Trim() == string.Empty)
            {
                MyMessageBox.Show("لطفا پیام را وارد نمایید", "ارسال پیام کوتاه", MyMessageBoxIcon.Error);
                return;
            }
            if (MyMessageBox.Show("آیا از ارسال پیام اطمینان دارید؟", "ارسال پیام", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question)
              == DialogResult.No) return;
            var result = string.Empty;
            int smsCount = 0;
            // The untrimmed box text is sent. SendMessage fills result, and that string is always
            // shown with an information icon.
            SendSMSClass.SendMessage(txtPhone.Text, cmbMessages.Text, true, ref result, ref smsCount);
            MyMessageBox.Show(result, "ارسال پیام", MyMessageBoxButton.OK, MyMessageBoxIcon.Information);
            // Once this is cleared, later reloads no longer restore the starting text.
            _message = string.Empty;
        }

        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (8) and period (46) get through; any other key is marked
            // handled, so the character never reaches the box.
            if (!((char.IsDigit(e.KeyChar) || e.KeyChar.Equals((char)8)
                || e.KeyChar.Equals((char)46))))
            {
                e.Handled = true;
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMessages = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.btnDeleteSMS = new Janus.Windows.EditControls.UIButton();
            this.btnEditSMS = new Janus.Windows.EditControls.UIButton();
            this.btnNewSMS = new Janus.Windows.EditControls.UIButton();
            this.btnSendSMS = new Janus.Windows.EditControls.UIButton();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.txtPhone = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.SuspendLayout();
            // 
            // label1

            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(514, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "گیرنده:";
            // 
            // label2

            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(514, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "پیام:";
            // 
            // cmbMessages

            this.cmbMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMessages.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMessages.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMessages.FormattingEnabled = true;
            this.cmbMessages.IsForce = false;
            this.cmbMessages.Location = new System.Drawing.Point(25, 75);
            this.cmbMessages.Name = "cmbMessages";
            this.cmbMessages.Property = null;
            this.cmbMessages.Size = new System.Drawing.Size(483, 21);
            this.cmbMessages.TabIndex = 3;
            // 
            // btnDeleteSMS

            this.btnDeleteSMS.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteSMS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteSMS.HighlightActiveButton = false;
            this.btnDeleteSMS.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteSMS.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeleteSMS.Location = new System.Drawing.Point(26, 102);
            this.btnDeleteSMS.Name = "btnDeleteSMS";
            this.btnDeleteSMS.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteSMS.TabIndex = 9;
            this.btnDeleteSMS.ToolTipText = "حذف پیام";
            this.btnDeleteSMS.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeCompact;
            this.btnDeleteSMS.Click += new System.EventHandler(this.btnDeleteSMS_Click);
            // 
            // btnEditSMS

            this.btnEditSMS.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnEditSMS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditSMS.HighlightActiveButton = false;
            this.btnEditSMS.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEditSMS.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnEditSMS.Location = new System.Drawing.Point(55, 102);
            this.btnEditSMS.Name = "btnEditSMS";
            this.btnEditSMS.Size = new System.Drawing.Size(22, 22);
            this.btnEditSMS.TabIndex = 8;
            this.btnEditSMS.ToolTipText = "ویرایش پیام";
            this.btnEditSMS.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeCompact;
            this.btnEditSMS.Click += new System.EventHandler(this.btnEditSMS_Click);
            // 
            // btnNewSMS

            this.btnNewSMS.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnNewSMS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNewSMS.HighlightActiveButton = false;
            this.btnNewSMS.Image = global::ValvoTo.Properties.Resources.New;
            this.btnNewSMS.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnNewSMS.Location = new System.Drawing.Point(84, 102);
            this.btnNewSMS.Name = "btnNewSMS";
            this.btnNewSMS.Size = new System.Drawing.Size(22, 22);
            this.btnNewSMS.TabIndex = 7;
            this.btnNewSMS.ToolTipText = "ثبت پیام جدید";
            this.btnNewSMS.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeCompact;
            this.btnNewSMS.Click += new System.EventHandler(this.btnNewSMS_Click);
            // 
            // btnSendSMS

            this.btnSendSMS.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSendSMS.Image = global::ValvoTo.Properties.Resources.SendSMS1;
            this.btnSendSMS.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnSendSMS.Location = new System.Drawing.Point(300, 152);
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Size = new System.Drawing.Size(118, 32);
            this.btnSendSMS.TabIndex = 10;
            this.btnSendSMS.Text = "ارسال پیام";
            this.btnSendSMS.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeCompact;
            this.btnSendSMS.Click += new System.EventHandler(this.btnSendSMS_Click);
            // 
            // btnCancel

            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Cancel;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnCancel.ImageSize = new System.Drawing.Size(22, 22);
            this.btnCancel.Location = new System.Drawing.Point(176, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(118, 32);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeCompact;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtPhone

            this.txtPhone.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtPhone.IsForce = true;
            this.txtPhone.Location = new System.Drawing.Point(349, 27);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Property = null;
            this.txtPhone.Size = new System.Drawing.Size(159, 21);
            this.txtPhone.TabIndex = 12;
            this.txtPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhone_KeyPress);
            // 
            // SendManualSMSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(595, 196);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSendSMS);
            this.Controls.Add(this.btnDeleteSMS);
            this.Controls.Add(this.btnEditSMS);
            this.Controls.Add(this.btnNewSMS);
            this.Controls.Add(this.cmbMessages);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SendManualSMSForm";
            this.Text = "ارسال پیام";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SendManualSMSForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
