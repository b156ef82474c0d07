/*
 * Holds the special SMS settings as static properties shared by the whole process. RefreshSettings
 * resets every property to a default and then overwrites the properties from the first row of the
 * settings table. Update writes the current property values back through a stored procedure, then
 * has SpecialSMSSentClass re-run its sale and cash checks with the new values. Callers therefore
 * set the properties before calling Update, and nothing reloads them from the database in between.
 */
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.SMS
{
    public class SendSpecialSMSSettingsClass
    {
        private static readonly string _className = ClassesNameEnum.SendSpecialSMSSettings.ToString();

        /// <summary>
        /// Member names serve as the stored procedure's parameter names and as the settings table's
        /// column names.
        /// </summary>
        public enum Fields
        {
            SalePrice = 1,
            SaleCell1 = 2,
            SaleCell2 = 3,
            SaleCell3 = 4,
            CashPrice = 5,
            CashUserID = 6,
            CashCell1 = 7,
            Stop = 8,
            Hour = 9,
            Minute = 10,
            TimeCellphones = 11,
            SendInTime = 12,
            SendInClosing = 13
        }

        /// <summary>
        /// These statics are the only in-memory copy of the settings. Until RefreshSettings runs
        /// they hold their type defaults: null strings, zero, false and Guid.Empty.
        /// </summary>
        public static long SalePrice { get; set; }
        public static string SaleCell1 { get; set; }
        public static string SaleCell2 { get; set; }
        public static string SaleCell3 { get; set; }
        public static long CashPrice { get; set; }
        public static Guid CashUserID { get; set; }
        public static string CashCell1 { get; set; }
        public static int Hour { get; set; }
        public static int Minute { get; set; }
        public static string TimeCellphones { get; set; }
        public static bool SendInTime { get; set; }
        public static bool SendInClosing { get; set; }
        public static bool Stop { get; set; }

        public static MethodReturn Update()
        {
            var result = new MethodReturn();
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertSendSpecialSMSSettings]"
                };
                // All thirteen properties are sent on every call, so any the caller did not set go
                // with whatever values they currently hold.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.SalePrice.ToString(), SalePrice));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.SaleCell1.ToString(), SaleCell1));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.SaleCell2.ToString(), SaleCell2));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.SaleCell3.ToString(), SaleCell3));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CashPrice.ToString(), CashPrice));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CashUserID.ToString(), CashUserID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CashCell1.ToString(), CashCell1));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Hour.ToString(), Hour));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Minute.ToString(), Minute));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.TimeCellphones.ToString(), TimeCellphones));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.SendInTime.ToString(), SendInTime));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.SendInClosing.ToString(), SendInClosing));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Stop.ToString(), Stop));
                if (sqlConnection.State != ConnectionState.Open)
                    sqlConnection.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();
                // These checks run only after the save succeeds, using the saved values and the
                // current cash amount. An exception in them is reported as a failed Update even
                // though the save has already happened.
                SpecialSMSSentClass.CheckSale();
                SpecialSMSSentClass.CheckCash(CashDocClass.CurrentCashAmount);
                return result;
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "Insert", e, true);
                result.Message = e.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        public static void RefreshSettings()
        {
            try
            {
                // Defaults are applied first so that an empty table or a failed query leaves known
                // values: Hour 1, Stop true, and everything else empty, zero or false.
                SalePrice = 0;
                SaleCell1 = string.Empty;
                SaleCell2 = string.Empty;
                SaleCell3 = string.Empty;
                CashPrice = 0;
                CashUserID = Guid.Empty;
                CashCell1 = string.Empty;
                Hour = 1;
                Minute = 0;
                TimeCellphones = string.Empty;
                SendInTime = false;
                SendInClosing = false;
                Stop = true;
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlAdapter = new SqlDataAdapter("SELECT * FROM tblSendSpecialSMSSettings", connection);
                var dataTable = new DataTable();
                sqlAdapter.Fill(dataTable);
                // Only the first row is read; any further rows are ignored.
                if (dataTable.Rows.Count > 0)
                {
                    // Values are parsed from their text form, so a null or non-numeric column
                    // gives 0.
                    long.TryParse(dataTable.Rows[0][Fields.SalePrice.ToString()].ToString(), out var sPrice);
                    SalePrice = sPrice;
                    long.TryParse(dataTable.Rows[0][Fields.CashPrice.ToString()].ToString(), out var cPrice);
                    CashPrice = cPrice;
                    SaleCell1 = dataTable.Rows[0][Fields.SaleCell1.ToString()].ToString();
                    SaleCell2 = dataTable.Rows[0][Fields.SaleCell2.ToString()].ToString();
                    SaleCell3 = dataTable.Rows[0][Fields.SaleCell3.ToString()].ToString();
                    CashCell1 = dataTable.Rows[0][Fields.CashCell1.ToString()].ToString();
                    // CashUserID changes only when the column really holds a Guid; a database null
                    // keeps Guid.Empty.
                    if (dataTable.Rows[0][Fields.CashUserID.ToString()] is Guid id)
                        CashUserID = id;
                    int.TryParse(dataTable.Rows[0][Fields.Hour.ToString()].ToString(), out var hour);
                    Hour = hour;
                    // Hour is never left at 0: a stored 0, a null, or text that does not parse all
                    // become 1.
                    if (Hour == 0)
                        Hour = 1;
                    int.TryParse(dataTable.Rows[0][Fields.Minute.ToString()].ToString(), out var minute);
                    Minute = minute;
                    TimeCellphones = dataTable.Rows[0][Fields.TimeCellphones.ToString()].ToString();
                    // A bit column converts to the text True or False and parses back; a null
                    // gives an empty string, which parses as false.
                    bool.TryParse(dataTable.Rows[0][Fields.SendInTime.ToString()].ToString(), out var sendInTime);
                    SendInTime = sendInTime;
                    bool.TryParse(dataTable.Rows[0][Fields.SendInClosing.ToString()].ToString(), out var sendInClosing);
                    SendInClosing = sendInClosing;
                    // Once a row exists, Stop comes from that row and a null Stop reads as false,
                    // whereas with no row Stop keeps the default true.
                    bool.TryParse(dataTable.Rows[0][Fields.Stop.ToString()].ToString(), out var stop);
                    Stop = stop;
                }
            }
            catch (Exception e)
            {
                // An exception partway through leaves the properties partly reset and partly
                // loaded; it is logged and not rethrown.
                LogExceptions.LogThis(_className, "RefreshSettings", e, true);
            }
        }
    }
}
