/*
 * Stores the links between card readers and cash/branch records in SQL Server, and sends a
 * purchase amount to a card reader through one of several vendor libraries. Insert and Delete
 * change tblConPOSAndCash and then clear the AllBankPOSIP cache. GetBankPOSIP reloads that cache
 * from GetAll when it is empty and filters it by cash and branch. The BehPardakht and
 * NovinPardakht senders copy their arguments into shared static fields and start a worker thread
 * that reads them. The database methods log exceptions and report failure through their return
 * value, while most of the senders report failures in message boxes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Threading;
using Kiccc.Ing.PcPos.Models;
using Kiccc.Ing.PcPos.TotalPOS;
using Kiccc.Ing.PcPos.Core;
using PosInterface;
using POS_PC_v3;
using SSP1126.PcPos;
using Intek.PcPosLibrary;
using SSP1126.PcPos.Infrastructure;
using SSP1126.PcPos.BaseClasses;
using System.Linq;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.PosBank
{
    public class POSBanksClass
    {
        /// <summary>
        /// Holds the GetAll result for every caller. Insert and Delete set it to null so the next
        /// GetBankPOSIP reloads it. A failed GetAll leaves it null, so the next lookup queries the
        /// database again.
        /// </summary>
        public static DataTable AllBankPOSIP { get; set; }
        /// <summary>
        /// Insert turns members into stored-procedure parameter names with ToString, so renaming a
        /// member changes the parameter name sent to the procedure.
        /// </summary>
        public enum Fields : int
        {
            ID = 0, CashID, BranchID, IP, DeviceID, Port, serialNo, terminalId, acceptorId,
            // The same three columns as the settings grid spells them; column and parameter names match in either case.
            SerialNo = serialNo, TerminalId = terminalId, AcceptorId = acceptorId
        }

        /// <summary>
        /// آی دی نقدی و آی دی شعبه و آی پی و شماره دستگاه
        /// </summary>
        /// <param name="cashID"></param>
        /// <param name="branchID"></param>
        /// <param name="ip"></param>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public static MethodReturn Insert(string serialNo, string terminalId, string acceptorId, Guid cashID, Guid branchID, int deviceID, string ip, string port)
        {
            MethodReturn Result = new MethodReturn();
            try
            {
                SqlConnection cnn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[InsertConPOSAndCash]";

                cmd.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), cashID));
                cmd.Parameters.Add(new SqlParameter(Fields.BranchID.ToString(), branchID));
                cmd.Parameters.Add(new SqlParameter(Fields.IP.ToString(), ip));
                cmd.Parameters.Add(new SqlParameter(Fields.DeviceID.ToString(), deviceID));
                cmd.Parameters.Add(new SqlParameter(Fields.Port.ToString(), port));
                cmd.Parameters.Add(new SqlParameter(Fields.serialNo.ToString(), serialNo));
                cmd.Parameters.Add(new SqlParameter(Fields.terminalId.ToString(), terminalId));
                cmd.Parameters.Add(new SqlParameter(Fields.acceptorId.ToString(), acceptorId));

                // The procedure can write a message of up to 2000 characters here. It is read only
                // when the return value is -1.
                SqlParameter _error = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                _error.Direction = ParameterDirection.Output;
                // Receives the procedure's RETURN value. Only -1 counts as failure; any other
                // value counts as success, and text that TryParse cannot read becomes 0, which
                // also counts as success. For example, RETURN 0 gives WorkProperly true, and
                // RETURN -1 gives WorkProperly false with the error message.
                SqlParameter _rValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                _rValue.Direction = ParameterDirection.ReturnValue;

                if (cnn.State != ConnectionState.Open)
                {
                    cnn.Open();
                }

                cmd.ExecuteNonQuery();
                if (_rValue.Value != null)
                {
                    int val;
                    int.TryParse(_rValue.Value.ToString(), out val);
                    if (val == -1)
                    {
                        if (_error.Value != null)
                        {
                            Result.Message = _error.Value.ToString();
                        }
                        Result.WorkProperly = false;
                    }
                    else
                    {
                        Result.WorkProperly = true;
                    }
                }
                if (cnn.State != ConnectionState.Closed)
                {
                    cnn.Close();
                }

                // The cache is cleared only on this success path. If ExecuteNonQuery throws,
                // AllBankPOSIP keeps its old rows.
                AllBankPOSIP = null;

                return Result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("AsanPardakhtPOSSettingsClass", "Insert", ex, true);
                // Exceptions are not rethrown; the caller gets the exception text in Message with
                // WorkProperly false.
                Result.Message = ex.Message;
                Result.WorkProperly = false;
                return Result;
            }
        }

        /// <summary>
        /// حذف اتصال کارت خوان به صندوق
        /// </summary>
        /// <param name="id"></param>
        public static void Delete(Guid id)
        {
            try
            {
                SqlConnection cnn = new SqlConnection(DataBaseClass.ConnectionString);
                // Deleting an ID that does not exist affects zero rows and raises no error. A
                // failure is logged and swallowed, so the caller cannot tell it happened, and the
                // cache is not cleared.
                SqlCommand cmd = new SqlCommand("DELETE tblConPOSAndCash WHERE ID = @ID", cnn);
                cmd.Parameters.AddWithValue("@ID", id);
                cnn.Open();
                cmd.ExecuteNonQuery();
                cnn.Close();

                AllBankPOSIP = null;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("AsanPardakhtPOSSettingsClass", "Delete", ex, true);
            }
        }

        /// <summary>
        /// برای پر کردن گرید اتصال کارت خوان ها استفاده می شود
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAll()
        {
            try
            {
                // (شعبه/بانک/حساب/شعبه)

                SqlConnection cnn = new SqlConnection(DataBaseClass.ConnectionString);
                // Because these are inner joins, a link row whose branch, bank or cash row is
                // missing is left out, so GetBankPOSIP cannot find it either. GetAll returns null
                // on error.
                SqlDataAdapter adp = new SqlDataAdapter(@"SELECT     dbo.tblConPOSAndCash.*, dbo.tblBankBranch.BranchName, dbo.tblBankBranch.AccountNumber, dbo.tblBank.BankName, dbo.tblCash.CashName FROM         dbo.tblConPOSAndCash INNER JOIN dbo.tblBankBranch ON dbo.tblConPOSAndCash.BranchID = dbo.tblBankBranch.BranchID INNER JOIN dbo.tblBank ON dbo.tblBankBranch.BankID = dbo.tblBank.BankID INNER JOIN dbo.tblCash ON dbo.tblConPOSAndCash.CashID = dbo.tblCash.CashID", cnn);
                DataTable dt = new DataTable();
                adp.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("AsanPardakhtPOSSettingsClass", "GetAll", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns null when the table could not be loaded or has no rows, and an empty array when
        /// it loaded but nothing matches, so callers must handle both. For GUIDs A and B the filter
        /// reads "CashID = 'A' AND BranchID = 'B'".
        /// </summary>
        public static DataRow[] GetBankPOSIP(Guid cashID, Guid branchID)
        {
            if (AllBankPOSIP == null)
            {
                AllBankPOSIP = GetAll();
            }
            if (AllBankPOSIP != null && AllBankPOSIP.Rows.Count > 0)
            {
                return AllBankPOSIP.Select("CashID = '" + cashID + "'" + " AND BranchID = '" + branchID + "'");
            }
            return null;
        }

        public static void SendPriceToAsanPardakht(string ip, long price)
        {
            try
            {
                PosInterface.PCPos GateWay = new PosInterface.PCPos();
                // Port 17000 is fixed here; the stored Port column is not used on this path.
                GateWay.InitLAN(ip, 17000);
                MyHandler handler = new MyHandler();
                // The outcome arrives later through the MyHandler callbacks. Only exceptions
                // thrown by InitLAN or DoASyncPayment themselves reach the catch below.
                GateWay.DoASyncPayment(price.ToString(), string.Empty, "", System.DateTime.Now, handler);

            }
            catch (Exception ex)
            {
                MyMessageBoxNamespace.MyMessageBox.Show(ex.Message, "آسان پرداخت", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }

        #region Behpardakht

        /// <summary>
        /// The worker threads read these values after they start, so each thread sees whatever the
        /// most recent BehPardakht or NovinPardakht call stored.
        /// </summary>
        private static long _price;
        private static string _ip;
        private static int _port;
        public static void SendPriceToBehPardakht(long price, string ip, int port)
        {
            _price = price;
            _ip = ip;
            _port = port;
            Thread thread = new Thread(SendPriceToBehPardakht2);
            // A newly created thread is always Unstarted, so this check passes and Start runs. The
            // caller returns before the terminal answers.
            if ((thread.ThreadState == ThreadState.Unstarted | thread.ThreadState == ThreadState.Stopped) && (thread != null && thread.ThreadState != ThreadState.Aborted))
            {
                thread.Start();
            }
        }

        private static void SendPriceToBehPardakht2()
        {
            try
            {
                // Convert.ToInt16 throws OverflowException for ports above 32767, and the catch
                // shows that error in a message box. The receive timeout of 180000 ms is three
                // minutes.
                POS_PC_v3.Transaction Trans = new POS_PC_v3.Transaction(new POS_PC_v3.Transaction.Connection
                {
                    CommunicationType = "TCP/IP",
                    POS_IP = _ip,
                    POS_PORTtcp = Convert.ToInt16(_port),
                    POSPC_TCPCOMMU_SocketRecTimeout = 180000
                });

                POS_PC_v3.Result res = new POS_PC_v3.Result();
                // The amount goes as the decimal text of the long; for example, 125000 is sent as
                // "125000".
                res = Trans.Debits_Goods_And_Service("1", _price.ToString(), "", "", "");

                // Code 168 gets its own message about the IP or port. Codes 100 and 114 pass
                // silently, and any other code is shown with its number; for example, 120 produces
                // "خطای 120".
                if (res.ReturnCode == 168)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("آی پی یا پورت نادرست است!", "به پرداخت", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return;
                }

                if (res.ReturnCode != 100 && res.ReturnCode != 114)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("خطای " + res.ReturnCode.ToString(), "به پرداخت", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MyMessageBoxNamespace.MyMessageBox.Show(ex.Message.ToString(), "به پرداخت", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }

        #endregion

        #region Novin Pardakht

        /// <summary>
        /// Attached to GetResponse but empty, so the terminal's response is ignored. On this path,
        /// only a failed TestConnection or an exception is reported.
        /// </summary>
        private static void ResponseReady(string raw_response)
        {

        }

        public static void SendPriceToNovinPardakht(long price, string ip, int port)
        {
            _price = price;
            _ip = ip;
            _port = port;
            Thread thread = new Thread(SendPriceToNovinPardakht2);
            if ((thread.ThreadState == ThreadState.Unstarted | thread.ThreadState == ThreadState.Stopped) && (thread != null && thread.ThreadState != ThreadState.Aborted))
            {
                thread.Start();
            }
        }

        private static void SendPriceToNovinPardakht2()
        {
            try
            {

                Intek.PcPosLibrary.PCPOS GateWay = new Intek.PcPosLibrary.PCPOS();
                GateWay.GetResponse += new Intek.PcPosLibrary.PCPOS.ResponseEventHandler(ResponseReady);
                GateWay.TerminalID = "";
                GateWay.PrCode = "000000";
                GateWay.ConnectionType = Intek.PcPosLibrary.PCPOS.cnType.LAN;
                GateWay.Ip = _ip;
                GateWay.Port = _port;
                GateWay.Amount = _price.ToString();


                // send_transaction runs only after TestConnection returns true; otherwise only the
                // connection message appears.
                if (GateWay.TestConnection())
                {
                    GateWay.send_transaction();
                }
                else
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("ارتباط برقرار نشد", "نوین پرداخت", MyMessageBoxNamespace.MyMessageBoxIcon.Error);

                }
            }
            catch (Exception ex)
            {
                MyMessageBoxNamespace.MyMessageBox.Show(ex.Message.ToString(), "نوین پرداخت", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }

        #endregion

        #region Saman Kish

        public static void SendPriceToSamanKish(long price, string ip)
        {
            // Runs on the caller's thread with no try block, so exceptions from the library reach
            // the caller.
            PcPosFactory pF = new PcPosFactory();
            pF.SetLan(ip);
            pF.Initialization(ResponseLanguage.Fa, 120, AsyncType.Nonblocking);

            PosResult res = pF.PcStarterPurchase(price.ToString(), string.Empty, "", "", null, "", null, 0, null, -1L);

            // A null result is reported as no connection. Past this point res is never null, so
            // only the response code is checked.
            if (res == null)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("ارتباط برقرار نشد", "سامان کیش", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                return;
            }

            // Any response code that is not null and not the success code "00" is shown as an
            // error together with that code.
            if (res != null && res.ResponseCode != null && res.ResponseCode != "00")
            {
                MyMessageBoxNamespace.MyMessageBox.Show("ارتباط برقرار نشد، کد خطا: " + res.ResponseCode, "سامان کیش", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }
        #endregion

        #region Iran Kish
        /// <summary>
        /// آیران کیش
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="price"></param>
        public static void SendPriceToIranKish(string serialNo, string terminalId, string acceptorId, long price, string ip, int port)
        {
            // Sale is called through the IntractingCore interface. Dispose runs only if
            // InitiateService and Sale return without throwing, and nothing from the sale is shown
            // to the user.
            Total t = new Total();

            t.InitiateService(serialNo, acceptorId, terminalId, ip, port, 200);
            ((IntractingCore)t).Sale(price.ToString());
            t.Dispose();
        }
        #endregion
    }

    /// <summary>
    /// Passed to DoASyncPayment as the callback object. OnTransactionDone ignores the result.
    /// </summary>
    public class MyHandler : ITransactionDoneHandler
    {
        public void OnTransactionDone(TransactionResult result)
        {

        }

        public void OnFinish(string message)
        {
            // An exact text comparison, so only this one finish message shows the timeout warning
            // and every other message is ignored.
            if (message == "در زمان موردنظر اتصال برقرار نشد")
            {
                MyMessageBoxNamespace.MyMessageBox.Show("در زمان موردنظر اتصال با کارت خوان برقرار نشد", "کارت خوان", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                return;
            }
        }
    }
}
