/*
 * Runs a TCP listener that accepts scale connections, gives each one a WelteNix_Device served by
 * its own background thread, and turns the frames each scale sends into events. Serve alternates
 * between writing the next queued frame, once the previous one was acknowledged, and reading text
 * that it cuts at each "~~*" and passes to Handle by key. This class adds a device to Devices only
 * in Handle's Authenticate case, and only when no listed device has its ID; it removes the device
 * when its Serve loop ends. Start must run before Port or Stop, which read the listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace WelteNix
{
    /// <summary>
    /// The TCP server the WelteNix scales connect to (written from WelteNix_Device's use of it). Each
    /// scale gets a WelteNix_Device and a thread that sends its queued frames one at a time, each
    /// after the scale acknowledged the one before, and reads the "*~~key=N~value=V~~*" frames it
    /// sends back. The address to listen on is a parameter.
    /// </summary>
    public class WelteNix_Server
    {
        /// <summary>
        /// Group 1 is the decimal key and group 2 the value, which may be empty or span lines
        /// (Singleline); "*~~key=3~value=ab~~*" gives 3 and "ab".
        /// </summary>
        private static readonly Regex Frame = new Regex(@"^\*~~key=(\d+)~value=(.*)~~\*$", RegexOptions.Singleline);
        private TcpListener listener;

        public bool isLogEnabled { get; set; }
        public InternalLogType LogType { get; set; }
        /// <summary>
        /// Handle searches this under its lock and uses the first firmware whose DeviceID equals
        /// the device's ID.
        /// </summary>
        public List<Firmware> DeviceFirmwares { get; } = new List<Firmware>();
        public List<WelteNix_Device> Devices { get; } = new List<WelteNix_Device>();
        /// <summary>
        /// Milliseconds a scale has to acknowledge a frame before it is taken as gone.
        /// </summary>
        public int AcknowledgeTimeout { get; set; } = 10000;

        public event WelteNix_DeviceChanged DeviceConnected;
        public event WelteNix_DeviceChanged DeviceDisconnected;
        public event WelteNix_DeviceUpdate LogReceived;
        public event WelteNix_UserTransaction UserReceived;
        public event WelteNix_AnyDataRecieve DataRecieved;

        public void Log(WelteNix_Device device, string text)
        {
            LogReceived?.Invoke(device, text);
        }

        /// <summary>
        /// The accept loop runs on a background thread; port 0 lets the system choose, and Port
        /// then reports the chosen one.
        /// </summary>
        public void Start(IPAddress address, int port)
        {
            listener = new TcpListener(address, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port
        {
            // Reads the bound endpoint, so it fails with NullReferenceException before Start.
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Stopping the listener makes AcceptTcpClient throw, which ends Accept; only devices
        /// listed in Devices are disconnected here.
        /// </summary>
        public void Stop()
        {
            listener.Stop();
            lock (Devices)
                Devices.ForEach(d => d.Disconnect());
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    // A new connection may send at once and is not put in Devices until it
                    // authenticates.
                    var d = new WelteNix_Device(this) { Socket = listener.AcceptTcpClient(), CanSendMessage = true };
                    d.Encoding = d.MyEncoding;
                    d.ClientIP = ((IPEndPoint)d.Socket.Client.RemoteEndPoint).Address.ToString();
                    d.CallbackThread = new Thread(() => Serve(d)) { IsBackground = true };
                    d.CallbackThread.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void Serve(WelteNix_Device d)
        {
            // Holds decoded text not yet ended by "~~*", so a frame split across reads is joined
            // before matching.
            string received = "";
            var buffer = new byte[d.BufferSize];
            try
            {
                while (!d.IsDisconnecting && d.VerifyConnected())
                {
                    // CanSendMessage stays false after a write until Handle sees an Acknowledge,
                    // so at most one frame is unanswered.
                    lock (d.MessagesToSend)
                        if (d.CanSendMessage && d.MessagesToSend.Count > 0)
                        {
                            d.Socket.GetStream().Write(d.MessagesToSend[0], 0, d.MessagesToSend[0].Length);
                            d.MessagesToSend.RemoveAt(0);
                            d.CanSendMessage = false;
                            d.LastSentMessageTime = DateTime.Now;
                        }
                    // Counts from the last send: with the default 10000, a frame unacknowledged
                    // for over 10 s ends the loop and leads to the teardown below.
                    if (!d.CanSendMessage && (DateTime.Now - d.LastSentMessageTime).TotalMilliseconds > AcknowledgeTimeout)
                    {
                        Log(d, "Device does not answer");
                        break;
                    }
                    if (d.Socket.Available == 0)
                    {
                        // Sleeping instead of blocking in Read keeps the send step and the timeout
                        // check running while the scale is silent.
                        Thread.Sleep(10);
                        continue;
                    }
                    received += d.MyEncoding.GetString(buffer, 0, d.Socket.GetStream().Read(buffer, 0, buffer.Length));
                    int end;
                    // Cuts complete frames off the front: "*~~key=1~value=~~**~~key=" yields
                    // "*~~key=1~value=~~*" (empty value) and keeps "*~~key=" for the next read.
                    while ((end = received.IndexOf("~~*")) >= 0)
                    {
                        string frame = received.Substring(0, end + 3);
                        received = received.Substring(end + 3);
                        Match m = Frame.Match(frame);
                        // A key too large for int makes int.Parse throw and ends the connection
                        // through the catch; a key naming no handled command reaches Handle's
                        // default case.
                        if (m.Success)
                            Handle(d, (WelteNixDeviceCommand)int.Parse(m.Groups[1].Value), m.Groups[2].Value);
                        else
                            Log(d, "Malformed frame: " + frame);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the socket or from parsing in Handle, is logged and falls
                // through to the same teardown.
                Log(d, ex.Message);
            }
            // Runs after every loop exit; DeviceDisconnected is raised for each ended connection,
            // including one that never authenticated or was refused as a duplicate.
            d.forceDisconnect();
            d.isAuthenticated = false;
            lock (Devices)
                Devices.Remove(d);
            DeviceDisconnected?.Invoke(d);
        }

        private void Handle(WelteNix_Device d, WelteNixDeviceCommand command, string value)
        {
            d.IsCallbackProcessing = true;
            // Any frame, whatever its key, refreshes LastVerifyTime.
            d.LastVerifyTime = DateTime.Now;
            switch (command)
            {
                case WelteNixDeviceCommand.Acknowledge:
                    // Reopens sending, so Serve writes the next queued frame on its next pass.
                    d.CanSendMessage = true;
                    break;
                case WelteNixDeviceCommand.Authenticate:
                    // The value is the scale's ID; a second scale with an ID already connected is refused.
                    d.ID = value;
                    // The ID check and the add share one lock, so two scales authenticating with
                    // one ID at once cannot both be added.
                    lock (Devices)
                    {
                        d.Duplicated = Devices.Any(x => x.ID == value);
                        if (!d.Duplicated)
                            Devices.Add(d);
                    }
                    if (d.Duplicated)
                    {
                        Log(d, "Duplicated device: " + value);
                        // The refused device was never added, so it stays out of Devices and
                        // DeviceConnected is not raised.
                        d.Disconnect();
                    }
                    else
                    {
                        d.isAuthenticated = true;
                        DeviceConnected?.Invoke(d);
                    }
                    break;
                case WelteNixDeviceCommand.GetUser:
                    var user = new DeviceUser();
                    user.ConvertFromDeviceStr(value);
                    UserReceived?.Invoke(d, user);
                    break;
                case WelteNixDeviceCommand.UpgradePacket:
                    // The scale asks for a firmware page; the last one ends the maintenance mode.
                    Firmware f;
                    lock (DeviceFirmwares)
                        f = DeviceFirmwares.FirstOrDefault(x => x.DeviceID == d.ID);
                    // A non-numeric or negative value makes uint.Parse throw, which ends the
                    // connection through Serve's catch.
                    uint page = uint.Parse(value);
                    // Without firmware for this ID, or with a page past MaxValidPage, nothing is
                    // sent and the scale gets no reply.
                    if (f == null || page > f.MaxValidPage)
                    {
                        Log(d, "No firmware page " + value);
                        break;
                    }
                    byte[] packet = f.GetPacket(page);
                    d.sendBytesCommand(WelteNixDeviceCommand.UpgradePacket, packet, packet.Length);
                    // With MaxValidPage 40, maintenance mode clears once page 40 is handed to
                    // sendBytesCommand.
                    if (page == f.MaxValidPage)
                        d.MaintenanceMode = false;
                    break;
                case WelteNixDeviceCommand.Error:
                    Log(d, value);
                    break;
                default:
                    // Every other key goes out with its value only, not the device that sent it.
                    DataRecieved?.Invoke(value);
                    break;
            }
            d.IsCallbackProcessing = false;
        }
    }
}
