// Stand-in Elra LIO POS scale for the tests (not the maker's device or code): the master end of a pseudo-terminal pair
// plays the scale on the serial line PosScaleDevice opens (the slave end, /dev/pts/N). It reads what the code sends and
// answers as the code expects: "C" (handshake) and each key character echoed, "T" for a manual tare frame "T####",
// and the weight text for "*". Weight may be set to any (also malformed) text. Delay (ms) makes it answer late: a scale
// that says nothing at all would leave Mono's SerialPort.ReadExisting waiting, so "no answer in time" is a late one.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ValvoTo.Tests.Devices
{
    public sealed class ElraScaleStandIn : IDisposable
    {
        private readonly int _master;
        private readonly Thread _thread;
        private volatile bool _stop;
        public volatile string Weight = "1250";
        public volatile int Delay;
        public readonly List<string> Received = new List<string>();
        public string PortName { get; }

        static ElraScaleStandIn()
        {
            // Mono's SerialPort.Open sets the DTR/RTS modem lines, which a pseudo-terminal has not (ENOTTY). For this
            // test process that one native call is mapped to a harmless function of the same library.
            mono_dllmap_insert(IntPtr.Zero, "MonoPosixHelper", "set_signal", "libMonoPosixHelper.so", "is_baud_rate_legal");
        }

        public ElraScaleStandIn()
        {
            _master = posix_openpt(2 | 0x100); // O_RDWR | O_NOCTTY
            if (_master < 0 || grantpt(_master) != 0 || unlockpt(_master) != 0)
            {
                throw new InvalidOperationException("No pseudo-terminal could be opened.");
            }
            PortName = Marshal.PtrToStringAnsi(ptsname(_master));
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public bool Got(string frame)
        {
            lock (Received)
            {
                return Received.Contains(frame);
            }
        }

        private void Serve()
        {
            byte[] buffer = new byte[256];
            PollFd pfd = new PollFd { Fd = _master, Events = 1 }; // POLLIN
            while (!_stop)
            {
                int n = poll(ref pfd, (UIntPtr)1, 50) > 0 ? (int)read(_master, buffer, (IntPtr)buffer.Length) : 0;
                if (n <= 0)
                {
                    Thread.Sleep(n < 0 ? 10 : 0); // no slave end open (EIO): wait for the code to open the port
                    continue;
                }
                string text = Encoding.ASCII.GetString(buffer, 0, n);
                for (int i = 0; i < text.Length; i++)
                {
                    string frame = text[i] == 'T' ? text.Substring(i, Math.Min(5, text.Length - i)) : text[i].ToString();
                    i += frame.Length - 1;
                    lock (Received)
                    {
                        Received.Add(frame);
                    }
                    Thread.Sleep(Delay);
                    byte[] answer = Encoding.ASCII.GetBytes(frame == "*" ? Weight : frame[0] == 'T' ? "T" : frame);
                    write(_master, answer, (IntPtr)answer.Length);
                }
            }
        }

        public void Dispose()
        {
            _stop = true;
            _thread.Join();
            close(_master);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int Fd;
            public short Events;
            public short Revents;
        }

        [DllImport("__Internal")]
        private static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);
        [DllImport("libc")]
        private static extern int posix_openpt(int flags);
        [DllImport("libc")]
        private static extern int grantpt(int fd);
        [DllImport("libc")]
        private static extern int unlockpt(int fd);
        [DllImport("libc")]
        private static extern IntPtr ptsname(int fd);
        [DllImport("libc")]
        private static extern int poll(ref PollFd fds, UIntPtr count, int timeout);
        [DllImport("libc")]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern int close(int fd);
    }
}
