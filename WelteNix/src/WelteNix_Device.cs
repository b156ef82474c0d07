/*
 * Represents one networked device attached to a WelteNix_Server, holding its identity, state
 * flags, cached PLU and parameter lists, and an outbound message queue. Every send path ends in
 * sendData or sendBytes, which only append bytes to MessagesToSend under a lock; nothing here
 * writes to Socket. Payloads are wrapped by sendCommand or sendBytesCommand in a
 * "*~~key=N~value=...~~*" frame, where N is the numeric command. Bulk transfers such as PLU sets
 * and parameter lists follow a Start, data chunks, End sequence, with chunk size governed by
 * BufferSize. Firmware upgrade stores the image in the server's shared DeviceFirmwares list and
 * sets MaintenanceMode before queuing its commands.
 */
namespace WelteNix
{
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Text.RegularExpressions;
    using System.Linq;
    using System.Windows.Forms;
    using System.Globalization;

    [Serializable]
    public class WelteNix_Device
    {
        #region Properties

        /// <summary>
        /// Holds eleven parameter types: the admin password, nine user passwords and DiscountType.
        /// </summary>
        private List<ParameterType> ForbidenParameters = new List<ParameterType>()
    {
        ParameterType.AdminPassword,
        ParameterType.UserPassword1,
        ParameterType.UserPassword2,
        ParameterType.UserPassword3,
        ParameterType.UserPassword4,
        ParameterType.UserPassword5,
        ParameterType.UserPassword6,
        ParameterType.UserPassword7,
        ParameterType.UserPassword8,
        ParameterType.UserPassword9,
        ParameterType.DiscountType
    };

        public bool MaintenanceMode { get; internal set; }

        /// <summary>
        /// Outbound queue of already framed byte messages; every writer in this class locks on this
        /// list, so any reader should lock on the same instance.
        /// </summary>
        public List<byte[]> MessagesToSend;

        public TcpClient Socket { get; set; }

        /// <summary>
        /// Builds a new code page 1256 encoding on each read; it is used for the binary PLU frames,
        /// while sendData uses the separate settable Encoding property.
        /// </summary>
        public Encoding MyEncoding
        {
            get
            {
                return Encoding.GetEncoding(1256);
            }
        }
        public int PLU_Count { get; set; }
        public WelteNix_Server Server { get; set; }
        public String ServerName { get; set; }
        public String Name { get; set; }
        public bool isHidden { get; set; }
        public String ID { get; set; }
        public List<Parameter> Parameteres { get; set; }
        public List<PLU> PLU_SET { get; set; }
        public bool isAuthenticated { get; set; }
        public Encoding Encoding { get; set; }
        public DateTime LastVerifyTime { get; set; }
        public Thread CallbackThread { get; set; }
        public DateTime ConnectionVerifyTime { get; set; }
        /// <summary>
        /// Sizes each PLU chunk buffer and the parameter flush threshold; the constructor sets it
        /// to 1400.
        /// </summary>
        public UInt16 BufferSize { get; set; }
        public bool CanSendMessage { get; set; }
        public DateTime LastSentMessageTime { get; set; }
        public String ClientIP { get; set; }
        public bool Hearbeat { get; set; }
        public bool IsCallbackProcessing { get; internal set; }
        internal bool IsDisconnecting { get; set; }
        public bool Duplicated { get; internal set; }
        #endregion

        /// <summary>
        /// Sets defaults only; Socket, ID and Encoding stay unset until assigned, and they must be
        /// set before VerifyConnected, forceDisconnect or sendData are used.
        /// </summary>
        public WelteNix_Device(WelteNix_Server s)
        {
            MaintenanceMode = false;
            Hearbeat = true;
            Server = s;
            BufferSize = 1400;
            isAuthenticated = false;
            isHidden = false;
            MessagesToSend = new List<byte[]>();
            PLU_SET = new List<PLU>();
            Parameteres = new List<Parameter>();
        }

        /// <summary>
        /// Frames the string as "*~~key=N~value=X~~*" and queues it; for example, if a command's
        /// value were 7, sending "End" would queue "*~~key=7~value=End~~*".
        /// </summary>
        public void sendCommand(WelteNixDeviceCommand command, String stringParameter)
        {
            String data = String.Format("*~~key={0}~value={1}~~*", (int)command, stringParameter);
            sendData(data);
            // With logging on, Normal mode logs only the command name and Commands mode logs the
            // whole frame text; any other LogType logs nothing.
            if (Server.isLogEnabled == true)
            {
                if (Server.LogType == InternalLogType.Normal)
                    Server.Log(this, String.Format("Send Command to device: {0}", command.ToString()));
                else if (Server.LogType == InternalLogType.Commands)
                    Server.Log(this, data);
            }
        }

        /// <summary>
        /// Same frame as sendCommand but built in raw bytes, so binary fields such as prices are
        /// not passed through a text encoding.
        /// </summary>
        internal void sendBytesCommand(WelteNixDeviceCommand command, byte[] data, int i)
        {
            var firstSection = MyEncoding.GetBytes(String.Format("*~~key={0}~value=", (int)command));
            var lastSection = MyEncoding.GetBytes("~~*");

            int firstSectionLen = firstSection.Count<Byte>();
            int lastSectionLen = lastSection.Count<Byte>();
            // Only the first i bytes of data are copied, so a reused buffer holding stale bytes
            // past i is harmless; with i = 1350 the frame is the prefix length + 1350 + 3 bytes.
            byte[] Data = new byte[i + firstSectionLen + lastSectionLen];

            Array.Copy(firstSection, 0, Data, 0, firstSectionLen);
            Array.Copy(data, 0, Data, firstSectionLen, i);
            Array.Copy(lastSection, 0, Data, firstSectionLen + i, lastSectionLen);

            sendBytes(Data);
        }

        /// <summary>
        /// Encodes with the Encoding property, not MyEncoding, then queues; the text of every
        /// sendCommand call takes this path.
        /// </summary>
        protected internal void sendData(String data)
        {
            var bytes = Encoding.GetBytes(data);
            lock (MessagesToSend)
                MessagesToSend.Add(bytes);
        }

        /// <summary>
        /// Queues the array itself; the caller should not change it afterwards.
        /// </summary>
        protected internal void sendBytes(byte[] data)
        {
            lock (MessagesToSend)
                MessagesToSend.Add(data);
        }

        /// <summary>
        /// Returns false only when no bytes are waiting and a 1 microsecond read poll succeeds,
        /// which a socket reports when the peer has closed; waiting data always counts as
        /// connected. It also stamps ConnectionVerifyTime.
        /// </summary>
        protected internal bool VerifyConnected()
        {
            bool b = !((Socket.Client.Available == 0) && (Socket.Client.Poll(1, SelectMode.SelectRead))) || (Socket.Client.Available != 0);
            ConnectionVerifyTime = DateTime.Now;
            return b;
        }

        /// <summary>
        /// Closes the socket and discards any exception, including the one thrown when Socket was
        /// never set.
        /// </summary>
        protected internal void forceDisconnect()
        {
            try
            {
                Socket.Close();
            }
            catch { }
        }

        /// <summary>
        /// Only raises the IsDisconnecting flag; the socket is not touched here.
        /// </summary>
        public void Disconnect()
        {
            IsDisconnecting = true;
        }

        /// <summary>
        /// Queues a Disconnect command and clears isAuthenticated, so later calls on this device
        /// log or throw instead of queuing.
        /// </summary>
        public void SoftDisconnect()
        {
            if (isAuthenticated == true)
            {
                this.sendCommand(WelteNixDeviceCommand.Disconnect, "Disconnect");
                isAuthenticated = false;
            }
        }

        //main functions

        public void Set_PLU_SET(List<PLU> PLUs, bool reorderList = true)
        {
            // Queues "Start" plus the six-digit count (42 items gives "Start000042"), then the
            // packed records in chunks, then "End"; when unauthenticated it only logs a fixed
            // message.
            if (isAuthenticated == true)
            {
                sendCommand(WelteNixDeviceCommand.PLU_Recive, "Start" + PLUs.Count.ToString("000000"));
                byte[] Buffer = new byte[BufferSize];

                // Running 1-based sequence number; with reorderList set it overwrites each PLU's
                // ID, so the caller's objects change.
                UInt32 ID = 1;
                int i = 0;
                foreach (PLU p in PLUs)
                {
                    if (reorderList == true)
                        p.ID = ID;
                    AddPLUToBuffer(WelteNixDeviceCommand.PLU_Recive, Buffer, p, ref i);

                    // Flushes once more than BufferSize - 100 bytes are used. A record that does
                    // not fit in the space left is sent in the next chunk instead. With BufferSize
                    // 1400 a record that starts at offset 1299 may use 100 bytes; at 1300 the
                    // flush has already happened.
                    if (i > (BufferSize - 100))
                    {
                        sendBytesCommand(WelteNixDeviceCommand.PLU_Recive, Buffer, i);
                        i = 0;
                    }

                    ID++;
                }

                // Sends the final partial chunk; an empty list sends only Start000000 and End.
                if (i > 0)
                    sendBytesCommand(WelteNixDeviceCommand.PLU_Recive, Buffer, i);
                sendCommand(WelteNixDeviceCommand.PLU_Recive, "End");
            }
            else
                Server.Log(this, "ارتباط با ترازو مقدور نیست!");
        }

        /// <summary>
        /// Same chunking as Set_PLU_SET but under PLU_Update, and it keeps each PLU's existing ID.
        /// </summary>
        public void Update_PLU_SET(List<PLU> PLUs)
        {
            if (isAuthenticated == true)
            {
                byte[] Buffer = new byte[BufferSize];
                sendCommand(WelteNixDeviceCommand.PLU_Update, "Start" + PLUs.Count.ToString("000000"));
                int i = 0;
                foreach (PLU p in PLUs)
                {
                    AddPLUToBuffer(WelteNixDeviceCommand.PLU_Update, Buffer, p, ref i);

                    if (i > (BufferSize - 100))
                    {
                        sendBytesCommand(WelteNixDeviceCommand.PLU_Update, Buffer, i);
                        i = 0;
                    }
                }

                if (i > 0)
                    sendBytesCommand(WelteNixDeviceCommand.PLU_Update, Buffer, i);
                sendCommand(WelteNixDeviceCommand.PLU_Update, "End");
            }
            else
                Server.Log(this, "ارتباط با ترازو مقدور نیست!");
        }

        public void Replace_PLU_SET(List<PLU> PLUs)
        {
            if (isAuthenticated == true)
            {
                byte[] Buffer = new byte[BufferSize];
                // Same as Set_PLU_SET without renumbering, except that the start marker carries a
                // "Not" suffix, e.g. "Start000042Not".
                sendCommand(WelteNixDeviceCommand.PLU_Recive, "Start" + PLUs.Count.ToString("000000") + "Not");
                int i = 0;
                foreach (PLU p in PLUs)
                {
                    AddPLUToBuffer(WelteNixDeviceCommand.PLU_Recive, Buffer, p, ref i);

                    if (i > (BufferSize - 100))
                    {
                        sendBytesCommand(WelteNixDeviceCommand.PLU_Recive, Buffer, i);
                        i = 0;
                    }
                }

                if (i > 0)
                    sendBytesCommand(WelteNixDeviceCommand.PLU_Recive, Buffer, i);
                sendCommand(WelteNixDeviceCommand.PLU_Recive, "End");
            }
            else
                Server.Log(this, "ارتباط با ترازو مقدور نیست!");
        }
        //main functions

        /// <summary>
        /// The record is built apart first; when it does not fit in the space left, the buffer is
        /// sent and the record starts the next chunk.
        /// </summary>
        private void AddPLUToBuffer(WelteNixDeviceCommand command, byte[] buffer, PLU p, ref int i)
        {
            // The scratch record is BufferSize bytes long, so a single PLU whose packed form
            // exceeds BufferSize throws an index error instead of being split.
            byte[] record = new byte[BufferSize];
            int r = 0;
            CopyPLUToBuffer(record, p, ref r);
            // Sends the filled part of the shared buffer first; the flush in the callers then only
            // fires for the chunk that already holds this record.
            if (i + r > BufferSize)
            {
                sendBytesCommand(command, buffer, i);
                i = 0;
            }
            Array.Copy(record, 0, buffer, i, r);
            i += r;
        }

        /// <summary>
        /// Packs one PLU at offset i: ID, barcode, virtual code and name as encoded text each
        /// followed by a tab byte (9), then price bytes, four single bytes (discount, tax, group,
        /// type), stock, purchase price and point of order bytes, ending with a newline byte (10).
        /// i ends one past that newline.
        /// </summary>
        private void CopyPLUToBuffer(byte[] buffer, PLU p, ref int i)
        {
            // The ID is written as decimal text, so its width varies; ID 7 takes one byte and ID
            // 1234 takes four.
            byte[] id = MyEncoding.GetBytes(p.ID.ToString());
            int idLen = id.Count<byte>();
            Array.Copy(id, 0, buffer, i, idLen);
            i += idLen;
            buffer[i] = 9;//  / t
            i++;

            // Empty text fields are replaced with "0" (or a space for the name), and tabs and
            // newlines are stripped, because those bytes separate fields and records. These
            // changes are written back to the PLU object.
            if (String.IsNullOrEmpty(p.Barcode) == true)
                p.Barcode = "0";
            else
            {
                p.Barcode = p.Barcode.Replace("\t", "");
                p.Barcode = p.Barcode.Replace("\n", "");
            }
            byte[] barcode = MyEncoding.GetBytes(p.Barcode);
            int barcodeLen = barcode.Count<byte>();
            Array.Copy(barcode, 0, buffer, i, barcodeLen);
            i += barcodeLen;
            buffer[i] = 9;// /t
            i++;

            if (String.IsNullOrEmpty(p.VirtualCode) == true)
                p.VirtualCode = "0";
            else
            {
                p.VirtualCode = p.VirtualCode.Replace("\t", "");
                p.VirtualCode = p.VirtualCode.Replace("\n", "");
            }
            byte[] virtual_code = MyEncoding.GetBytes(p.VirtualCode);
            int virtual_codeLen = virtual_code.Count<byte>();
            Array.Copy(virtual_code, 0, buffer, i, virtual_codeLen);
            i += virtual_codeLen;
            buffer[i] = 9;// /t
            i++;

            if (String.IsNullOrEmpty(p.Name) == true)
                p.Name = " ";
            else
            {
                p.Name = p.Name.Replace("\t", "");
                p.Name = p.Name.Replace("\n", "");
            }
            byte[] name = MyEncoding.GetBytes(p.Name);
            int nameLen = name.Count<byte>();
            Array.Copy(name, 0, buffer, i, nameLen);
            i += nameLen;
            buffer[i] = 9;// /t
            i++;

            // The byte layout of the numeric fields comes from
            // IranSystemEncoding2.getBytesOfUint32, and the device reads them positionally with no
            // separator between them.
            byte[] price = IranSystemEncoding2.getBytesOfUint32(p.Price);
            int priceLen = price.Count<byte>();
            Array.Copy(price, 0, buffer, i, priceLen);
            i += priceLen;
            // Convert.ToByte throws an OverflowException for values outside 0–255, which stops the
            // whole transfer partway, after Start has already been queued.
            buffer[i] = Convert.ToByte(p.DiscountPercent);
            i++;

            buffer[i] = Convert.ToByte(p.TaxPercent);
            i++;

            buffer[i] = Convert.ToByte(p.GroupNumber);
            i++;

            buffer[i] = Convert.ToByte(p.Plu_Type);
            i++;

            byte[] stock = IranSystemEncoding2.getBytesOfUint32(p.Stock);
            int stockLen = stock.Count<byte>();
            Array.Copy(stock, 0, buffer, i, stockLen);
            i += stockLen;

            byte[] ThePurchasePrice = IranSystemEncoding2.getBytesOfUint32(p.ThePurchasePrice);
            int ThePurchasePriceLen = ThePurchasePrice.Count<byte>();
            Array.Copy(ThePurchasePrice, 0, buffer, i, ThePurchasePriceLen);
            i += ThePurchasePriceLen;

            byte[] PointOfOrder = IranSystemEncoding2.getBytesOfUint32(p.PointOfOrder);
            int PointOfOrderLen = PointOfOrder.Count<byte>();
            Array.Copy(PointOfOrder, 0, buffer, i, PointOfOrderLen);
            i += PointOfOrderLen;
            buffer[i] = 10;// /n
            i++;
        }

        /// <summary>
        /// Sends each parameter as a "key\tvalue\n" line inside Start and End frames, flushing once
        /// the accumulated text exceeds BufferSize / 2 characters (700 at the default). The count
        /// is in characters, not encoded bytes.
        /// </summary>
        public void Set_Parameters(List<Parameter> list)
        {
            if (isAuthenticated == true)
            {
                sendCommand(WelteNixDeviceCommand.SetParameters, "Start");
                UInt32 ID = 1;
                String buffer = "";
                foreach (Parameter p in list)
                {
                    // Strips separators in place on the caller's Parameter objects; a null value
                    // is formatted as an empty string.
                    if (p.Value != null)
                    {
                        p.Value = p.Value.Replace("\t", "");
                        p.Value = p.Value.Replace("\n", "");
                    }
                    buffer += String.Format("{0}\t{1}\n", (int)p.Key, p.Value);
                    if (buffer.Length > BufferSize / 2)
                    {
                        sendCommand(WelteNixDeviceCommand.SetParameters, buffer);
                        buffer = "";
                    }
                    ID++;
                }
                if (buffer.Length > 0)
                {
                    sendCommand(WelteNixDeviceCommand.SetParameters, buffer);
                }
                sendCommand(WelteNixDeviceCommand.SetParameters, "End");
            }
            else
                Server.Log(this, "ارتباط با ترازو مقدور نیست!");
        }

        /// <summary>
        /// Converts to the Persian calendar and sends a 14-digit yyyyMMddHHmmss string as the
        /// DateTime parameter; the time fields come straight from date. The authentication check
        /// happens inside Set_Parameters.
        /// </summary>
        public void Set_DateTime(DateTime date)
        {
            PersianCalendar calendar = new PersianCalendar();
            string d = calendar.GetYear(date).ToString("0000") + calendar.GetMonth(date).ToString("00") + calendar.GetDayOfMonth(date).ToString("00") +
                        date.Hour.ToString("00") + date.Minute.ToString("00") + date.Second.ToString("00");
            Parameter p = new Parameter(ParameterType.DateTime, d);
            List<Parameter> list = new List<Parameter>() { p };
            Set_Parameters(list);
        }

        /// <summary>
        /// Only queues the request; the device's reply is handled outside this class.
        /// </summary>
        public void Get_PLU_SET()
        {
            if (isAuthenticated == true)
            {
                sendCommand(WelteNixDeviceCommand.SendPLU, "Start");
            }
            else
                Server.Log(this, "ارتباط با ترازو مقدور نیست!");
        }

        public void Get_Hotkey_SET()
        {
            if (isAuthenticated == true)
            {
                this.sendCommand(WelteNixDeviceCommand.SendHotkeySet, "Start");
            }
            else
                Server.Log(this, "ارتباط با ترازو مقدور نیست!");
        }

        public void Get_Parameters()
        {
            if (isAuthenticated == true)
            {
                sendCommand(WelteNixDeviceCommand.SendParametes, "Start");
            }
            else
                Server.Log(this, "ارتباط با ترازو مقدور نیست!");
        }

        /// <summary>
        /// Unlike the PLU methods, this one throws DeviceNotConnectedException when
        /// unauthenticated. It sends five tab-separated fields: message, title, duration, and the
        /// two flags as "1" or "0".
        /// </summary>
        public void Send_Message(String Message, String Title, int Duration, bool CloseByKey, bool Beep = true)
        {
            if (isAuthenticated == true)
            {
                Message = Message.Replace("\t", "").Replace("\n", "");
                Title = Title.Replace("\t", "").Replace("\n", "");
                String data = String.Format("{0}\t{1}\t{2}\t{3}\t{4}\n", Message, Title, Duration, CloseByKey == true ? "1" : "0", Beep == true ? "1" : "0");
                this.sendCommand(WelteNixDeviceCommand.ShowMessage, data);
            }
            else
                throw new DeviceNotConnectedException();
        }

        /// <summary>
        /// Sends the current local time, formatted in the same 14-digit Persian-calendar form as
        /// Set_DateTime, as the ResetInvoiceNumber parameter.
        /// </summary>
        public void ResetInvoiceNumber()
        {
            if (isAuthenticated == true)
            {
                DateTime date = DateTime.Now;
                PersianCalendar calendar = new PersianCalendar();
                string d = calendar.GetYear(date).ToString("0000") + calendar.GetMonth(date).ToString("00") + calendar.GetDayOfMonth(date).ToString("00") +
                            date.Hour.ToString("00") + date.Minute.ToString("00") + date.Second.ToString("00");
                Parameter p = new Parameter(ParameterType.ResetInvoiceNumber, d);
                List<Parameter> paras = new List<Parameter>() { p };
                Set_Parameters(paras);
            }
            else
                throw new DeviceNotConnectedException();
        }

        public void Set_Username(UserType user, string name)
        {
            if (isAuthenticated == true)
            {
                name = name.Replace("\t", "").Replace("\n", "");
                // The user code sent is the enum value plus 60, so a UserType of 1 becomes 61; the
                // password and GetUser methods use an offset of 50 instead.
                String data = String.Format("{0}\t{1}\n", (int)user + 60, name);
                this.sendCommand(WelteNixDeviceCommand.SetUsername, data);
            }
            else
                throw new DeviceNotConnectedException();
        }

        /// <summary>
        /// Throws DeviceNotConnectedException when unauthenticated and PasswordFormatException when
        /// the cleaned new password fails the pattern. Only the new password is checked.
        /// </summary>
        public void Set_UserPassword(string oldPassword, string newPassword, UserType userType)
        {
            if (isAuthenticated == true)
            {
                oldPassword = oldPassword.Replace("\t", "").Replace("\n", "");
                newPassword = newPassword.Replace("\t", "").Replace("\n", "");
                // Accepts an empty string or up to six digits, so "123456" passes and "12345a" or
                // "1234567" fail. .NET's \d also matches non-Latin decimal digits.
                System.Text.RegularExpressions.Regex reg = new Regex(@"^\d{0,6}$");
                System.Text.RegularExpressions.Match m = reg.Match(newPassword);
                if (m.Success == true)
                {
                    String data = String.Format("{0}\t{1}\t{2}\n", (int)userType + 50, oldPassword, newPassword);
                    this.sendCommand(WelteNixDeviceCommand.SetPassword, data);
                }
                else
                {
                    throw new PasswordFormatException();
                }
            }
            else
                throw new DeviceNotConnectedException();
        }

        /// <summary>
        /// Requests one user by the enum value plus 50; when unauthenticated it logs rather than
        /// throws.
        /// </summary>
        public void GetUser(UserType user)
        {
            if (isAuthenticated == true)
            {
                this.sendCommand(WelteNixDeviceCommand.GetUser, ((int)user + 50).ToString());
            }
            else
                Server.Log(this, "ارتباط با ترازو مقدور نیست!");
        }

        public void SetUser(DeviceUser user)
        {
            // A null user returns silently, even before the authentication check.
            if (user == null)
                return;
            if (isAuthenticated == true)
            {
                string data = user.ConvertToDeviceString();
                sendCommand(WelteNixDeviceCommand.SetUser, data);
            }
            else
                Server.Log(this, "ارتباط با ترازو مقدور نیست!");
        }

        #region maintenance

        /// <summary>
        /// Throws if an upgrade is already in progress. Otherwise it stores the image for this
        /// device ID, enters maintenance mode, and then queues the size parameters followed by the
        /// UpgradeFirmware start command, in that order.
        /// </summary>
        public void UpdateFirmeware(byte[] data)
        {
            if (isAuthenticated == true)
            {
                if (MaintenanceMode)
                {
                    throw new Exception("Device is upgrading...");
                }

                // The list is shared across devices on the server, so it is locked here. Any
                // earlier image for the same ID is removed, so only one entry per device remains.
                lock (Server.DeviceFirmwares)
                {
                    var firmware = Server.DeviceFirmwares.Where(x => x.DeviceID == this.ID).FirstOrDefault();
                    if (firmware != null)
                        Server.DeviceFirmwares.RemoveAll(x => x.DeviceID == this.ID);
                    // The image is stored before MaintenanceMode is set, so a second call throws
                    // only after this point.
                    firmware = new Firmware(this.ID, data);
                    Server.DeviceFirmwares.Add(firmware);
                }

                //start upgrading process
                //1.Enter maintenance mode
                MaintenanceMode = true;
                //2.Set parameteres FirmwareSize, LastSuccesfulUpdatePage
                this.Set_Parameters(new List<Parameter>()
                    {
                         new Parameter(ParameterType.FirmwareSize, data.Length.ToString()),
                         new Parameter(ParameterType.LastSuccesfulUpdatePage, "0")
                    });

                //3.Send upgrade command
                this.sendCommand(WelteNixDeviceCommand.UpgradeFirmware, "Start");
            }
            else
                throw new DeviceNotConnectedException();
        }

        #endregion
    }

}
