/*
 * Dialog for creating or editing one SMS message text. On confirm, an empty id inserts the text as
 * a new message and any other id updates that message, then the form closes.
 */
using ValvoTo.Classes.SMS;
using ValvoTo.Forms.Global;
using System;

namespace ValvoTo.Forms.SMS
{
    public partial class ManageMessagesForm : ForInheritForm
    {
        public ManageMessagesForm(string caption, string message, Guid id)
        {
            InitializeComponent();
            Text = caption;
            txtMessage.Text = message;
            _id = id;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Guid.Empty selects insert and any other id selects update of that record.
            if (_id == Guid.Empty)
            {
                SMSMessagesClass.Insert(txtMessage.Text);
            }
            else
            {
                SMSMessagesClass.Update(_id, txtMessage.Text);
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
