/*
 * Builds a list of phone numbers for a promotional SMS and sends the same text to each one,
 * optionally with a name inserted per recipient. A click on Send checks the phone-column
 * checkboxes and the text, then saves the text as the stored promotional message. It then gathers
 * distinct numbers, from all customers or from the selected customer groups, into the shared
 * _cellPhonesAndName table. If the filter is ticked, it removes numbers that already have a
 * successful send logged in the chosen date range, and after the user confirms it hands the table
 * to SenSMS. Only one instance of the form is kept open, through the static field that Constructor
 * fills and OnClosed clears.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.SMS;
using System.Data;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.Forms.SMS;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.CS
{
    public partial class SendComercialSMSForm : ForInheritForm
    {
        /// <summary>
        /// The single open instance. Constructor sets it and OnClosed resets it to null, so the
        /// next call after a close builds a fresh form.
        /// </summary>
        private static SendComercialSMSForm _sendComercialSMSFormInstance = null;
        /// <summary>
        /// The recipients, built by btnSend_Click and read by SenSMS. It has Phone and Name columns
        /// and one row per distinct phone string, and stays null until the first Send click.
        /// </summary>
        private DataTable _cellPhonesAndName = null;
        public SendComercialSMSForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the open form instead of creating a second one; when an instance already exists
        /// it is brought forward with Activate. The caller still decides whether to show it.
        /// </summary>
        public static SendComercialSMSForm Constructor()
        {
            if (_sendComercialSMSFormInstance == null)
                _sendComercialSMSFormInstance = new SendComercialSMSForm();
            else
                _sendComercialSMSFormInstance.Activate();

            return _sendComercialSMSFormInstance;
        }

        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // Reloads the group list and puts the last saved promotional text back in the box,
            // replacing any unsaved edit.
            customerGroups.RefreshList(false);
            txtMessage.Text = SMSSettingsClass.ComercialMessage;
            toolbar1.Mode = ToolbarMode.None;
        }

        private void chkCustomers_CheckedChanged(object sender, EventArgs e)
        {
            // When all customers are ticked, btnSend_Click ignores the group selection, so the
            // list is disabled to match.
            customerGroups.Enabled = !chkCustomers.Checked;
        }

        private void chkDontSendAgain_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers only matter for the already-sent filter in btnSend_Click, so their
            // enabled state follows this checkbox.
            pccDateFrom.Enabled = pccDateTo.Enabled = chkDontSendAgain.Checked; 
        }

        private void SendComercialSMSForm_Load(object sender, EventArgs e)
        {
            // The refresh is raised before the permission check, so any loading it does still
            // happens when the form then closes for lack of rights.
            toolbar1.RaiseRefreshEvent();
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SendSMS, UserAllowsEnum.AllowInsert, "ارسال پیام", true))
                Close();

            // Both ends of the filter range start at the current time.
            pccDateFrom.CurrentDate = pccDateTo.CurrentDate = DateTime.Now;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // At least one of the four phone columns must be picked, because otherwise no
                // number could ever be collected.
                if (!chkCP.Checked && !chkCP1.Checked && !chkCP2.Checked && !chkCP3.Checked)
                {
                    MyMessageBox.Show("لطفا یکی از شماره تلفن ها را انتخاب نمایید", "ارسال پیام تبلیغاتی", MyMessageBoxIcon.Information);
                    return;
                }

                if (txtMessage.Text.Trim() == string.Empty)
                {
                    MyMessageBox.Show("لطفا متن پیام را وارد نمایید", "ارسال پیام تبلیغاتی", MyMessageBoxIcon.Information);
                    return;
                }

                // The text is stored before any recipient is gathered, so it is kept as the
                // default message even if no number is found or the user declines to send.
                SMSSettingsClass.UpdateComercialMessage(txtMessage.Text);

                // A new table is built on every click, so numbers from an earlier attempt never
                // carry over.
                _cellPhonesAndName = new DataTable();
                _cellPhonesAndName.Columns.Add("Phone");
                _cellPhonesAndName.Columns.Add("Name");

                if (chkCustomers.Checked)
                {
                    // All-customers path: each customer row is checked against each ticked column
                    // in the order CellPhone, CP1, CP2, CP3.
                    var dtCustomers = CSClass.GetAllJustCustomers(true);
                    if (dtCustomers != null)
                    {
                        for (int i = 0; i < dtCustomers.Rows.Count; i++)
                        {
                            #region "chkCP"

                            if (chkCP.Checked)
                            {
                                string mobile = dtCustomers.Rows[i][CSClass.Fields.CellPhone.ToString()].ToString();
                                // Skips blank values, the literal "0" and any number already in
                                // the table. The single quote is doubled because DataTable.Select
                                // reads the number inside a quoted string literal. For example, if
                                // a customer's CellPhone and CP2 hold the same number, or two
                                // customers share it, only one row is added.
                                if (!string.IsNullOrEmpty(mobile) && mobile != "0" && _cellPhonesAndName.Select("Phone = '" + mobile.Replace("'", "''") + "'").Length == 0)
                                {
                                    DataRow dr = _cellPhonesAndName.NewRow();
                                    dr["Phone"] = mobile;
                                    // The name is looked up only when the message contains the (1)
                                    // placeholder. Otherwise Name stays empty, which saves one
                                    // lookup per number.
                                    if (txtMessage.Text.IndexOf("(1)") != -1)
                                        dr["Name"] = CSClass.GetCSNameWithSex((Guid)dtCustomers.Rows[i]["CSID"]);
                                    else
                                        dr["Name"] = string.Empty;

                                    _cellPhonesAndName.Rows.Add(dr);
                                }
                            }

                            #endregion

                            #region "chkCP1"

                            if (chkCP1.Checked)
                            {
                                string mobile = dtCustomers.Rows[i][CSClass.Fields.CP1.ToString()].ToString();
                                if (!string.IsNullOrEmpty(mobile) && mobile != "0" && _cellPhonesAndName.Select("Phone = '" + mobile.Replace("'", "''") + "'").Length == 0)
                                {
                                    DataRow dr = _cellPhonesAndName.NewRow();
                                    dr["Phone"] = mobile;
                                    if (txtMessage.Text.IndexOf("(1)") != -1)
                                        dr["Name"] = CSClass.GetCSNameWithSex((Guid)dtCustomers.Rows[i]["CSID"]);
                                    else
                                        dr["Name"] = string.Empty;

                                    _cellPhonesAndName.Rows.Add(dr);
                                }
                            }

                            #endregion

                            #region "chkCP2"

                            if (chkCP2.Checked)
                            {
                                string mobile = dtCustomers.Rows[i][CSClass.Fields.CP2.ToString()].ToString();
                                if (!string.IsNullOrEmpty(mobile) && mobile != "0" && _cellPhonesAndName.Select("Phone = '" + mobile.Replace("'", "''") + "'").Length == 0)
                                {
                                    DataRow dr = _cellPhonesAndName.NewRow();
                                    dr["Phone"] = mobile;
                                    if (txtMessage.Text.IndexOf("(1)") != -1)
                                        dr["Name"] = CSClass.GetCSNameWithSex((Guid)dtCustomers.Rows[i]["CSID"]);
                                    else
                                        dr["Name"] = string.Empty;

                                    _cellPhonesAndName.Rows.Add(dr);
                                }
                            }

                            #endregion

                            #region "chkCP3"

                            if (chkCP3.Checked)
                            {
                                string mobile = dtCustomers.Rows[i][CSClass.Fields.CP3.ToString()].ToString();
                                if (!string.IsNullOrEmpty(mobile) && mobile != "0" && _cellPhonesAndName.Select("Phone = '" + mobile.Replace("'", "''") + "'").Length == 0)
                                {
                                    DataRow dr = _cellPhonesAndName.NewRow();
                                    dr["Phone"] = mobile;
                                    if (txtMessage.Text.IndexOf("(1)") != -1)
                                        dr["Name"] = CSClass.GetCSNameWithSex((Guid)dtCustomers.Rows[i]["CSID"]);
                                    else
                                        dr["Name"] = string.Empty;

                                    _cellPhonesAndName.Rows.Add(dr);
                                }
                            }
                            #endregion
                        }
                    }
                }
                else
                {
                    // Group path: the same four column checks run for every customer of every
                    // selected group. Because the duplicate check spans the whole table, a
                    // customer who belongs to two groups still gets one row per distinct number.
                    var groups = customerGroups.SelectedGroups();
                    for (int j = 0; j < groups.Count; j++)
                    {
                        // Each selected item becomes a Guid through its string form. A value that
                        // does not parse throws, and the catch below logs it, ending this send
                        // attempt.
                        var dtCustomers = CustomerGroupsClass.GetAllCustomersOfGroup(new Guid(groups[j].ToString()));
                        if (dtCustomers != null)
                        {
                            for (int i = 0; i < dtCustomers.Rows.Count; i++)
                            {
                                #region "lvcCellPhone"

                                if (chkCP.Checked)
                                {
                                    string mobile = dtCustomers.Rows[i][CSClass.Fields.CellPhone.ToString()].ToString();
                                    // Same blank, "0" and duplicate rules as the all-customers
                                    // path, applied across all groups together.
                                    if (!string.IsNullOrEmpty(mobile) && mobile != "0" && _cellPhonesAndName.Select("Phone = '" + mobile.Replace("'", "''") + "'").Length == 0)
                                    {
                                        DataRow dr = _cellPhonesAndName.NewRow();
                                        dr["Phone"] = mobile;
                                        if (txtMessage.Text.IndexOf("(1)") != -1)
                                            dr["Name"] = CSClass.GetCSNameWithSex((Guid)dtCustomers.Rows[i]["CSID"]);
                                        else
                                            dr["Name"] = string.Empty;

                                        _cellPhonesAndName.Rows.Add(dr);
                                    }
                                }

                                #endregion

                                #region "lvcCP1"

                                if (chkCP1.Checked)
                                {
                                    string mobile = dtCustomers.Rows[i][CSClass.Fields.CP1.ToString()].ToString();
                                    if (!string.IsNullOrEmpty(mobile) && mobile != "0" && _cellPhonesAndName.Select("Phone = '" + mobile.Replace("'", "''") + "'").Length == 0)
                                    {
                                        DataRow dr = _cellPhonesAndName.NewRow();
                                        dr["Phone"] = mobile;
                                        if (txtMessage.Text.IndexOf("(1)") != -1)
                                            dr["Name"] = CSClass.GetCSNameWithSex((Guid)dtCustomers.Rows[i]["CSID"]);
                                        else
                                            dr["Name"] = string.Empty;

                                        _cellPhonesAndName.Rows.Add(dr);
                                    }
                                }

                                #endregion

                                #region "lvcCP2"

                                if (chkCP2.Checked)
                                {
                                    string mobile = dtCustomers.Rows[i][CSClass.Fields.CP2.ToString()].ToString();
                                    if (!string.IsNullOrEmpty(mobile) && mobile != "0" && _cellPhonesAndName.Select("Phone = '" + mobile.Replace("'", "''") + "'").Length == 0)
                                    {
                                        DataRow dr = _cellPhonesAndName.NewRow();
                                        dr["Phone"] = mobile;
                                        if (txtMessage.Text.IndexOf("(1)") != -1)
                                            dr["Name"] = CSClass.GetCSNameWithSex((Guid)dtCustomers.Rows[i]["CSID"]);
                                        else
                                            dr["Name"] = string.Empty;

                                        _cellPhonesAndName.Rows.Add(dr);
                                    }
                                }

                                #endregion

                                #region "lvcCP3"

                                if (chkCP3.Checked)
                                {
                                    string mobile = dtCustomers.Rows[i][CSClass.Fields.CP3.ToString()].ToString();
                                    if (!string.IsNullOrEmpty(mobile) && mobile != "0" && _cellPhonesAndName.Select("Phone = '" + mobile.Replace("'", "''") + "'").Length == 0)
                                    {
                                        DataRow dr = _cellPhonesAndName.NewRow();
                                        dr["Phone"] = mobile;
                                        if (txtMessage.Text.IndexOf("(1)") != -1)
                                            dr["Name"] = CSClass.GetCSNameWithSex((Guid)dtCustomers.Rows[i]["CSID"]);
                                        else
                                            dr["Name"] = string.Empty;

                                        _cellPhonesAndName.Rows.Add(dr);
                                    }
                                }

                                #endregion
                            }
                        }
                    }
                }

                if (chkDontSendAgain.Checked)
                {
                    // Optional filter: for each log entry in the picked range whose Description
                    // contains the success text, the number in its Getter column is removed from
                    // the recipients. Only the first match is removed, which is enough because
                    // Phone values are already unique.
                    var dt = SMSLogClass.GetAllLogs(pccDateFrom.CurrentDate, pccDateTo.CurrentDate, true);
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[j]["Description"].ToString().IndexOf("ارسال با موفقیت انجام شد") != -1)
                        {
                            var dr = _cellPhonesAndName.Select("Phone = '" + Convert.ToString(dt.Rows[j]["Getter"]).Replace("'", "''") + "'");
                            if (dr.Length > 0)
                                _cellPhonesAndName.Rows.Remove(dr[0]);
                        }
                    }
                }

                // The count in the question is taken after removing duplicates and filtering, so
                // it equals the number of messages SenSMS will attempt.
                if (_cellPhonesAndName.Rows.Count > 0)
                {
                    if (MyMessageBox.Show(_cellPhonesAndName.Rows.Count + " عدد تلفن همراه یافت شد آیا مایل به ارسال پیام تبلیغاتی میباشید؟",
                           "ارسال پیام تبلیغاتی", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.OK, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SenSMS();
                    }
                }
                else
                    MyMessageBox.Show("شماره ای جهت ارسال پیام یافت نشد", "ارسال پیام تبلیغاتی", MyMessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SendComercialSMSForm", "btnSend", ex, true);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblCustomerName_Click(object sender, EventArgs e)
        {
            // Adds the placeholder that SenSMS replaces with each recipient's Name, sparing the
            // user from typing it.
            txtMessage.AppendText("(1)");
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            var frm = new PromotionalMessagesHelpForm();
            frm.Show();
        }

        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }


        private void SendComercialSMSForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Lets the toolbar run its exit handling first. The close is cancelled unless that
            // leaves AllowExit true.
            if (!toolbar1.AllowExit)
                toolbar1.RaiseExitEvent(e.CloseReason);
            e.Cancel = !toolbar1.AllowExit;
        }

        private void SenSMS()
        {
            try
            {
                ValvoToUtilityClass.ShowProgressBarForm("در حال ارسال پیام تبلیغاتی لطفا صبر کنید...");

                // Guards a call made with no recipients; btnSend_Click only calls this method when
                // the table has at least one row.
                if (_cellPhonesAndName != null && _cellPhonesAndName.Rows.Count > 0)
                {
                    for (int i = 0; i < _cellPhonesAndName.Rows.Count; i++)
                    {
                        string OutPhone = string.Empty;
                        int MaxCountOfChars = 0;
                        // Each number gets its own copy of the text with every (1) replaced by
                        // that row's Name; for example, "Dear (1)" with Name "Ali" becomes "Dear
                        // Ali". OutPhone and MaxCountOfChars are passed by reference, and their
                        // returned values are not used.
                        SendSMSClass.SendMessage(_cellPhonesAndName.Rows[i]["Phone"].ToString(), txtMessage.Text.Replace("(1)", _cellPhonesAndName.Rows[i]["Name"].ToString()), true, ref OutPhone, ref MaxCountOfChars);
                    }

                    // The progress form is closed before the question appears. The finally block
                    // closes it again on every path.
                    ValvoToUtilityClass.CloseProgressBarForm();

                    if (MyMessageBox.Show("پیام تبلیغاتی ارسال شد، آیا مایل به مشاهده نتایج میباشید؟", "ارسال پیام تبلیغاتی", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The outbox form is shown modally and disposed as soon as it closes.
                        var frm = new SMSOutBoxForm { WindowState = FormWindowState.Maximized };
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
                else
                {
                    ValvoToUtilityClass.CloseProgressBarForm();
                    MyMessageBox.Show("شماره ای جهت ارسال پیام یافت نشد", "ارسال پیام تبلیغاتی", MyMessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                ValvoToUtilityClass.CloseProgressBarForm();
                LogExceptions.LogThis("AlarmsUserControl", "RefreshControls", ex, true);
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        /// <summary>
        /// Clears the static instance so Constructor builds a new form next time. The instance is
        /// disposed here as part of closing.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_sendComercialSMSFormInstance != null)
                _sendComercialSMSFormInstance.Dispose(true);
            _sendComercialSMSFormInstance = null;
            base.OnClosed(e);
        }
    }
}
