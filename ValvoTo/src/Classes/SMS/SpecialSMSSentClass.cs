using System;
using System.Data.SqlClient;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Sale;

namespace ValvoTo.Classes.SMS
{
    /// <summary>
    /// The management messages that SendSpecialSMSSettingsClass sets up. A sale or cash alert goes
    /// out once a day, when today's sale or the cash balance reaches its threshold; tblSpecialSMSSent
    /// keeps which alert was sent on which day. The day's total sale goes to the report numbers
    /// whenever it is asked for.
    /// </summary>
    public static class SpecialSMSSentClass
    {
        private const string _className = "SpecialSMSSentClass";

        private enum SentType { Sale = 1, Cash = 2 }

        public static void CheckSale()
        {
            if (SendSpecialSMSSettingsClass.Stop || SendSpecialSMSSettingsClass.SalePrice <= 0)
                return;
            long total = SaleHeaderDocClass.GetTotalSaleOfThisCashAndToday(true);
            if (total >= SendSpecialSMSSettingsClass.SalePrice)
                SendOnce(SentType.Sale, "فروش امروز به " + string.Format("{0:#,#}", total) + " رسید",
                    SendSpecialSMSSettingsClass.SaleCell1, SendSpecialSMSSettingsClass.SaleCell2, SendSpecialSMSSettingsClass.SaleCell3);
        }

        /// <summary>
        /// Only the cash of the chosen user is watched; with no user chosen every cash is.
        /// </summary>
        public static void CheckCash(long cashAmount)
        {
            if (SendSpecialSMSSettingsClass.Stop || SendSpecialSMSSettingsClass.CashPrice <= 0 || cashAmount < SendSpecialSMSSettingsClass.CashPrice)
                return;
            if (SendSpecialSMSSettingsClass.CashUserID != Guid.Empty && SendSpecialSMSSettingsClass.CashUserID != ValvoToUtilityClass.CurrentUserID)
                return;
            SendOnce(SentType.Cash, "موجودی صندوق به " + string.Format("{0:#,#}", cashAmount) + " رسید", SendSpecialSMSSettingsClass.CashCell1);
        }

        /// <summary>
        /// Runs on its own thread when the main form opens: reads the settings, then checks the cash.
        /// </summary>
        public static void CheckCashAlarm()
        {
            SendSpecialSMSSettingsClass.RefreshSettings();
            CheckCash(CashDocClass.CurrentCashAmount);
        }

        public static void SendTotalSaleSMSInTime()
        {
            try
            {
                long total = SaleHeaderDocClass.GetTotalSaleOfThisCashAndToday(true);
                Send("فروش امروز " + DateTime.Now.ToString("yyyy/MM/dd") + " : " + string.Format("{0:#,0}", total),
                    (SendSpecialSMSSettingsClass.TimeCellphones ?? string.Empty).Split(new[] { ',', '،', ';', '-', ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "SendTotalSaleSMSInTime", ex, false);
            }
        }

        private static void SendOnce(SentType type, string text, params string[] phones)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM tblSpecialSMSSent WHERE [Type] = @Type AND [Date] = @Date", con);
                    cmd.Parameters.AddWithValue("@Type", (int)type);
                    cmd.Parameters.AddWithValue("@Date", DateTime.Now.ToString("yyyy/MM/dd"));
                    con.Open();
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                        return;
                    Send(text, phones);
                    cmd.CommandText = "INSERT INTO tblSpecialSMSSent ([Type], [Date]) VALUES (@Type, @Date)";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "SendOnce", ex, false);
            }
        }

        private static void Send(string text, string[] phones)
        {
            string message = string.Empty;
            int number = 0;
            foreach (string phone in phones)
                if (!string.IsNullOrWhiteSpace(phone))
                    SendSMSClass.SendMessage(phone.Trim(), text, false, ref message, ref number);
        }
    }
}
