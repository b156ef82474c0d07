using System.Runtime.InteropServices;

namespace ValvoTo.Classes.Global
{
    /// <summary>
    /// The customer card (RFID) reader's native library, as the main form calls it: open and close
    /// the reader's port, then request, anticollision, select, load key, authenticate and read one
    /// block of a card. Every call returns 0 on success. Without the reader's library on the machine
    /// each call throws DllNotFoundException, which the callers catch.
    /// </summary>
    public static class RFT_230
    {
        private const string Library = "RFT_230";

        [DllImport(Library)]
        public static extern int MF_InitComm(string portName, int baudRate);

        [DllImport(Library)]
        public static extern int MF_ExitComm();

        [DllImport(Library)]
        public static extern int MF_Request(int icdev, int mode, ref byte cardType);

        [DllImport(Library)]
        public static extern int MF_Anticoll(int icdev, ref byte cardSerial);

        [DllImport(Library)]
        public static extern int MF_Select(int icdev, ref byte cardSerial);

        [DllImport(Library)]
        public static extern int MF_LoadKey(int icdev, ref byte key);

        [DllImport(Library)]
        public static extern int MF_Authentication(int icdev, int mode, int sector, ref byte cardSerial);

        [DllImport(Library)]
        public static extern int MF_Read(int icdev, int block, int blocks, ref byte data);
    }
}
