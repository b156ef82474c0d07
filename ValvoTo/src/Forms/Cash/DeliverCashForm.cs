/*
 * Hands over the current cash box by closing the open cash document and opening a new one. On
 * load, the form fills both user lists, then reads the document named by
 * `CashDocClass.CurrentCashDocID` to show its open date, opener and balance. The user picks who
 * receives the money and who receives the box, and each of them enters a password. `btnOk_Click`
 * runs `AllowCloseDoc` and then asks for confirmation. Only after both pass does it call
 * `CloseCurrentDocAndOpenNewDoc` with both user IDs and the amount handed over.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Users;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Cash
{
    public partial class DeliverCashForm : ForInheritForm
    {
        private System.ComponentModel.IContainer components;

        public DeliverCashForm()
        {
            InitializeComponent();
        }


        private void DeliverCashForm_Load(object sender, EventArgs e)
        {
            // The lists must be bound before the opener's ID is assigned to them below; otherwise
            // there is no item to select.
            RefreshCmbUsers();
            var dt = CashDocClass.GetCashDoc(CashDocClass.CurrentCashDocID);
            if (dt != null && dt.Rows.Count > 0)
            {
                // If parsing fails, `datetime` keeps `DateTime.MinValue`, and that value is still
                // shown.
                DateTime.TryParse(dt.Rows[0][CashDocClass.Fields.OpenDate.ToString()].ToString(), out var datetime);
                pccOpenDate.CurrentDate = datetime;
                if (dt.Rows[0][CashDocClass.Fields.OpenedUserID.ToString()] != null)
                    if (dt.Rows[0][CashDocClass.Fields.OpenedUserID.ToString()] is Guid)
                    {
                        var userId = (Guid)dt.Rows[0][CashDocClass.Fields.OpenedUserID.ToString()];
                        txtOpenUserName.Text = UsersClass.GetUserName(userId);
                        // Preselects the opener in both lists as a default; either choice can
                        // still be changed before confirming.
                        cmbCatcherAmountUserName.SelectedValue = cmbCatcherCashUserName.SelectedValue = userId;
                    }

                // A value that cannot be parsed gives 0. Both fields start at the balance, so by
                // default the whole balance is handed over.
                long.TryParse(dt.Rows[0][CashDocClass.Fields.Amount.ToString()].ToString(), out var curAmount);
                nebAmount.Value = curAmount;
                nebDeliverAmount.Value = curAmount;
            }
        }

        private void RefreshCmbUsers()
        {
            var dt = UsersClass.GetAllUsers(true);
            cmbCatcherAmountUserName.DataSource = dt;
            cmbCatcherAmountUserName.DisplayMember = UsersClass.Fields.UserName.ToString();
            cmbCatcherAmountUserName.ValueMember = UsersClass.Fields.UserID.ToString();
            // Clears the automatic first-row selection, so no user is chosen until Load sets one.
            cmbCatcherAmountUserName.SelectedIndex = -1;
            if (dt != null)
            {
                // The second list gets its own copy of the table. Two controls bound to the same
                // table would share one position and select the same user together.
                cmbCatcherCashUserName.DataSource = dt.Copy();
                cmbCatcherCashUserName.DisplayMember = UsersClass.Fields.UserName.ToString();
                cmbCatcherCashUserName.ValueMember = UsersClass.Fields.UserID.ToString();
                cmbCatcherCashUserName.SelectedIndex = -1;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Validation runs first, and the short-circuit means the confirmation only appears
            // when every check passes. Its default button is the second one, No.
            if (AllowCloseDoc() && MyMessageBox.Show(
                    "بعد از انجام این عملیات صندوق جاری بسته شده و صندوق جدید با موجودی صفر باز خواهد شد، آیا ادامه میدهید؟",
                    "تحویل صندوق",
                    MyMessageBoxButton.YesNo,
                    MyMessageBoxDefaultButton.Button2,
                    MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The casts rely on `AllowCloseDoc` having confirmed that both selected values are
                // Guids.
                var result = CashDocClass.CloseCurrentDocAndOpenNewDoc((Guid)cmbCatcherCashUserName.SelectedValue, (Guid)cmbCatcherAmountUserName.SelectedValue, (long)nebDeliverAmount.Value);
                // On success the form closes. On failure the result's own message is shown if
                // there is one, otherwise a generic error appears.
                if (result.WorkProperly)
                {
                    MyMessageBox.Show("صندوق بسته شد و صندوق جدید باز شد", "تحویل صندوق", MyMessageBoxIcon.Information);
                    Close();
                }
                else if (result.Message != string.Empty)
                {
                    MyMessageBox.Show(result.Message, "بستن صندوق", MyMessageBoxIcon.Warning);
                }
                else
                {
                    MyMessageBox.Show("عملیات بستن صندوق با خطا متوقف شد", "خطا", MyMessageBoxIcon.Warning);
                }
            }
        }

        private bool AllowCloseDoc()
        {
            // The amount handed over may equal the balance but not exceed it. For example, a
            // balance of 500 with 600 handed over is rejected here.
            if (nebAmount.Value < nebDeliverAmount.Value)
            {
                MyMessageBox.Show("مبلغ تحویل داده شده از مبلغ صندوق بیشتر است!", "خطا", MyMessageBoxIcon.Warning);
                return false;
            }

            // Each recipient is checked in turn: a missing selection and a wrong password both
            // stop the handover, and the first failure returns at once.
            if (cmbCatcherAmountUserName.SelectedValue != null &&
                cmbCatcherAmountUserName.SelectedValue is Guid)
            {
                if (UsersClass.CheckUserPass((Guid)cmbCatcherAmountUserName.SelectedValue, txtCatcherAmountUserPass.Text) == false)
                {
                    MyMessageBox.Show("کلمه عبور کاربر تحویل گیرنده وجه نادرست است", "کلمه عبور",
                        MyMessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MyMessageBox.Show("لطفا کاربر تحویل گیرنده وجه را مشخص نمایید", "تحویل صندوق", MyMessageBoxIcon.Error);
                return false;
            }

            if (cmbCatcherCashUserName.SelectedValue != null &&
                cmbCatcherCashUserName.SelectedValue is Guid)
            {
                if (UsersClass.CheckUserPass((Guid)cmbCatcherCashUserName.SelectedValue, txtCatcherCashUserPass.Text) == false)
                {
                    MyMessageBox.Show("کلمه عبور کاربر تحویل گیرنده صندوق نادرست است", "کلمه عبور",
                        MyMessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MyMessageBox.Show("لطفا کاربر تحویل گیرنده صندوق را مشخص نمایید", "تحویل صندوق", MyMessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
