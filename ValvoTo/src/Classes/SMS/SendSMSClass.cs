/*
 * Talks to the SMS web service for sending, receiving and credit queries, using the account
 * details cached in SMSSettingsClass. SendMessage and GetInboxMessage check permissions, load the
 * settings on first use, call the service through the Send client, and report the outcome through
 * ref parameters. SendMessage also writes every attempt that passes the permission check to the
 * SMS log. Received messages are copied into the inbox table one at a time, and Delete and
 * SetAsRead then act on those stored rows by message ID. Errors are logged and turned into return
 * values rather than thrown.
 */
using System;
using ValvoTo.Classes.Global;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;
using ValvoTo.SendService;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.SMS
{
    public class SendSMSClass
    {
        /// <summary>
        /// Member names are the inbox stored procedure's parameter names and the inbox table's
        /// column names.
        /// </summary>
        public enum InboxFields
        {
            MsgID = 1,
            Body = 2,
            SendDate = 3,
            Sender = 4,
            IsRead = 5
        }

        /// <summary>
        /// Returns 0 when the service accepts the message and -1 in every other case. returnmessage
        /// carries the text to show the user, and messageErrorNumber carries the service code when
        /// the reply is numeric.
        /// </summary>
        public static int SendMessage(string phone, string message, bool checkPermission, ref string returnmessage,
            ref int messageErrorNumber)
        {
            try
            {
                // Passing checkPermission as false skips the check entirely. A refusal shows an
                // error box, leaves both ref values unchanged and writes nothing to the log.
                if (checkPermission && (!CheckUserPermission.CheckPermission(ClassesNameEnum.SendSMS,
                    UserAllowsEnum.AllowInsert, "", false)))
                {
                    MyMessageBox.Show("شما اجازه ارسال پیام ندارید", "ارسال پیام کوتاه",
                        MyMessageBoxIcon.Error);
                    return -1;
                }

                // Settings are loaded lazily: a null user name is taken to mean they were never
                // read.
                if (SMSSettingsClass.UserName == null)
                    SMSSettingsClass.RefreshSettings();
                var username = string.Empty;
                var password = string.Empty;
                var smsnumber = string.Empty;
                username = SMSSettingsClass.UserName;
                password = SMSSettingsClass.Password;
                smsnumber = SMSSettingsClass.SenderNumber;
                // An empty user name, password or sender number stops the send before any network
                // call, and the attempt is still logged with the failure text.
                if (username == string.Empty || password == string.Empty || smsnumber == string.Empty)
                {
                    returnmessage = "اطلاعات ارسال پیام صحیح نیست";
                    SMSLogClass.Insert(message, phone, returnmessage);
                    return -1;
                }
                
                var send = new Send();
                // This is set on the process-wide ServicePointManager before each call, so it also
                // applies to service points the application creates afterwards, not only to this
                // request.
                ServicePointManager.Expect100Continue = false;
                var sent = send.SendSimpleSMS2(username, password, phone, smsnumber, message, false);
                // A reply that does not fit an int leaves messageErrorNumber at 0; for example an
                // eleven-digit tracking number exceeds the ten-digit int range.
                int.TryParse(sent, out messageErrorNumber);

                var result = -1;
                // Each known numeric reply gets its own failure text. Any other reply, including
                // 11, gets the generic failure text, and result stays -1 for all of them.
                switch (sent)
                {
                    case "0":
                        returnmessage = "نام کاربری صحیح نمیباشد";
                        break;
                    case "2":
                        returnmessage = "اعتبار کافی نیست";
                        break;
                    case "3":
                        returnmessage = "محدودیت در ارسال روزانه";
                        break;
                    case "4":
                        returnmessage = "محدودیت در حجم ارسال";
                        break;
                    case "5":
                        returnmessage = "شماره فرستنده معتبر نیست";
                        break;
                    case "6":
                        returnmessage = "سامانه در حال به روز رسانی میباشد";
                        break;
                    case "7":
                        returnmessage = "متن پیامک شامل کلمات فیلتر شده میباشد";
                        break;
                    case "8":
                        returnmessage = "عدم رسیدن به حداقل ارسال";
                        break;
                    case "9":
                        returnmessage = "ارسال از خطوط عمومی از طریق وب سرویس امکان پذیر نمیباشد";
                        break;
                    case "10":
                        returnmessage = "کاربر مسدود شده است";
                        break;
                    case "11":
                        returnmessage = "ارسال پیامک ناموفق";
                        break;
                    default:
                        returnmessage = "ارسال پیامک ناموفق";
                        break;
                }

                // A reply longer than ten characters is treated as a tracking number: it replaces
                // the text chosen above and makes the result 0. For example, the reply "2" keeps
                // the code 2 text and -1, while an eleven-digit reply becomes a success with that
                // number appended.
                if (sent.Length > 10)
                {
                    returnmessage = "ارسال با موفقیت انجام شد، شماره پیگیری: " + sent;
                    result = 0;
                }

                // Success and failure replies are both logged with the final text, so the log
                // shows what the user was told.
                SMSLogClass.Insert(message, phone, returnmessage);
                return result;
            }
            catch (Exception e)
            {
                // An exception still produces a log entry, with the exception text as its
                // description.
                returnmessage = e.Message;
                SMSLogClass.Insert(message, phone, e.Message);
                LogExceptions.LogThis("SendSMSClass", "SendMessage", e, true);
                return -1;
            }
        }

        /// <summary>
        /// Downloads received messages into the local inbox table; the ref message is written only
        /// on failure and says why.
        /// </summary>
        public static bool GetInboxMessage(ref string message)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.InboxSMS, UserAllowsEnum.AllowSelect,
                    "", false))
                {
                    MyMessageBox.Show("شما اجازه مشاهده پیام های دریافتی را ندارید",
                        "مشاهده پیام کوتاه",
                        MyMessageBoxIcon.Error);
                    return false;
                }

                if (SMSSettingsClass.UserName == null)
                    SMSSettingsClass.RefreshSettings();
                var username = string.Empty;
                var password = string.Empty;
                var smsnumber = string.Empty;
                username = SMSSettingsClass.UserName;
                password = SMSSettingsClass.Password;
                smsnumber = SMSSettingsClass.SenderNumber;
                if (username == string.Empty || password == string.Empty || smsnumber == string.Empty)
                {
                    message = "اطلاعات دریافت پیام صحیح نیست";
                    return false;
                }

                var send = new Send();
                ServicePointManager.Expect100Continue = false;
                // If the service returns null, the foreach throws and the catch block returns
                // false.
                var readMessages = send.getMessages(username, password, 1, smsnumber, 0, 0);
                foreach (var item in readMessages)
                    InsertSMSInbox(item.MsgID, item.Body, item.SendDate, item.Sender);
                return true;
            }
            catch (Exception e)
            {
                message = e.Message;
                LogExceptions.LogThis("SendSMSClass", "GetInboxMessage", e, true);
                return false;
            }
        }

        /// <summary>
        /// Has no permission check. Returns the account credit, 0 when the settings are incomplete
        /// (after a warning box), or -1 on an exception, so 0 can mean either incomplete settings
        /// or no credit.
        /// </summary>
        public static long GetCredit(ref string message)
        {
            try
            {
                if (SMSSettingsClass.UserName == null)
                    SMSSettingsClass.RefreshSettings();
                var username = string.Empty;
                var password = string.Empty;
                var smsnumber = string.Empty;
                username = SMSSettingsClass.UserName;
                password = SMSSettingsClass.Password;
                smsnumber = SMSSettingsClass.SenderNumber;
                if (username == string.Empty || password == string.Empty || smsnumber == string.Empty)
                {
                    MyMessageBox.Show("اطلاعات پیام کوتاه صحیح نیست", "خطا",
                        MyMessageBoxIcon.Warning);
                    return 0;
                }

                var send = new Send();
                ServicePointManager.Expect100Continue = false;
                return (long)send.GetCredit(username, password);
            }
            catch (Exception e)
            {
                message = e.Message;
                LogExceptions.LogThis("SendSMSClass", "GetInboxMessage", e, true);
                return -1;
            }
        }

        /// <summary>
        /// Stores one received message through the InsertInboxSMS stored procedure; IsRead is not
        /// passed here.
        /// </summary>
        private static void InsertSMSInbox(long msgID, string body, DateTime sendDate, string sender)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertInboxSMS]"
                };
                sqlCommand.Parameters.Add(new SqlParameter(InboxFields.MsgID.ToString(), msgID));
                sqlCommand.Parameters.Add(new SqlParameter(InboxFields.Body.ToString(), body));
                sqlCommand.Parameters.Add(new SqlParameter(InboxFields.SendDate.ToString(), sendDate));
                sqlCommand.Parameters.Add(new SqlParameter(InboxFields.Sender.ToString(), sender));
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                sqlCommand.ExecuteNonQuery();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
            }
            catch (Exception e)
            {
                LogExceptions.LogThis("SendSMSClass", "InsertSMSInbox", e, true);
            }
        }

        /// <summary>
        /// Deletes one stored inbox row. A refused permission shows an error box and returns, and
        /// database errors are only logged, so the caller gets no result either way.
        /// </summary>
        public static void Delete(long msgID)
        {
            if (
                !CheckUserPermission.CheckPermission(ClassesNameEnum.InboxSMS, UserAllowsEnum.AllowDelete,
                    "", false))
            {
                MyMessageBox.Show("شما اجازه حذف پیام های دریافتی را ندارید",
                    "حذف پیام کوتاه", MyMessageBoxIcon.Error);
                return;
            }
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand =
                    new SqlCommand(
                        "DELETE [tblSMSInbox] WHERE [" + InboxFields.MsgID + "] = '" + msgID + "'",
                        connection);

                if (connection.State != ConnectionState.Open)
                    connection.Open();
                sqlCommand.ExecuteScalar();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
            }
            catch (Exception e)
            {
                LogExceptions.LogThis("SendSMSClass", "Delete", e, true);
            }
        }

        /// <summary>
        /// Marks a stored inbox row as read without a permission check; the ID arrives as a string
        /// and is passed as a parameter, with null sent as an empty string.
        /// </summary>
        public static void SetAsRead(string msgID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand = new SqlCommand("UPDATE [tblSMSInbox] SET [" + InboxFields.IsRead + "] = 'True' WHERE [" +
                                                InboxFields.MsgID + "] = @MsgID", connection);
                sqlCommand.Parameters.AddWithValue("@MsgID", msgID ?? string.Empty);

                if (connection.State != ConnectionState.Open)
                    connection.Open();
                sqlCommand.ExecuteScalar();
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
            }
            catch (Exception e)
            {
                LogExceptions.LogThis("SendSMSClass", "SetAsRead", e, true);
            }
        }
    }
}
