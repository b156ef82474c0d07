/*
 * Maps between .NET strings and a single-byte code in which bytes 0 to 127 equal their char values
 * and bytes 128 to 255 come from a fixed table. The static constructor builds a byte-to-char array
 * and a two-level char-to-byte table once, and GetString and GetBytes then only read them, one
 * element at a time.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace WelteNix
{
    public static class IranSystemEncoding
    {
        private static char[] ByteToChar;

        /// <summary>
        /// Indexed first by a char's high byte, then by its low byte; a high-byte group gets a
        /// 256-byte sub-array only if some table char falls in it, and the other groups stay null.
        /// </summary>
        private static byte[][] CharToByte;

        /// <summary>
        /// Static constructor.
        /// </summary>
        static IranSystemEncoding()
        {
            InitializeData();
        }

        /// <summary>
        /// Initialize conversion tables.
        /// </summary>
        public static void InitializeData()
        {
            int[] windowsToUnicode = {   
				0x06F0,0x06F1,0x06F2,0x06F3,0x06F4,0x06F5,0x06F6,0x06F7,0x06F8,0x06F9,0x060C,0x0640,0x061F,0xFE81,0xFE8B,0x0621,
				0xFE8D,0xFE8E,0xFE8F,0xFE91,0xFB56,0xFB58,0xFE95,0xFE97,0xFE99,0xFE9B,0xFE9D,0xFE9F,0xFB7A,0xFB7C,0xFEA1,0xFEA3,
				0xFEA5,0xFEA7,0x062F,0x0630,0x0631,0x0632,0x0698,0xFEB1,0xFEB3,0xFEB5,0xFEB7,0xFEB9,0xFEBB,0xFEBD,0xFEBF,0x0637,
				0x2591,0x2592,0x2593,0x2502,0x2524,0x2561,0x2562,0x2556,0x2555,0x2563,0x2551,0x2557,0x255D,0x255C,0x255B,0x2510,
				0x2514,0x2534,0x252C,0x251C,0x2500,0x253C,0x255E,0x255F,0x255A,0x2554,0x2569,0x2566,0x2560,0x2550,0x256C,0x2567,
				0x2568,0x2564,0x2565,0x2559,0x2558,0x2552,0x2553,0x256B,0x256A,0x2518,0x250C,0x2588,0x2584,0x258C,0x2590,0x2580,
				0x0638,0xFEC9,0xFECA,0xFECC,0xFECB,0xFECD,0xFECE,0xFED0,0xFECF,0xFED1,0xFED3,0xFED5,0xFED7,0xFB8E,0xFB90,0xFB92,
				0xFB94,0xFEDD,0xFEFB,0xFEDF,0xFEE1,0xFEE3,0xFEE5,0xFEE7,0x0648,0xFEE9,0xFEEC,0xFEEB,0xFBFD,0xFBFC,0xFBFE,0x00A0,
			};
            // The first 128 entries map each byte to the char with the same value, and the rest
            // take their chars from the table in order.
            ByteToChar = new char[256];

            for (int i = 0; i < 128; i++)
                ByteToChar[i] = (char)i;

            for (int i = 128; i < 256; i++)
                ByteToChar[i] = (char)windowsToUnicode[i - 128];

            CharToByte = new byte[256][];

            // Every byte from 0 to 255 is entered in the reverse table; if two bytes held the same
            // char, the later byte would overwrite the earlier one.
            for (int i = 0; i < 256; i++)
            {
                char uc = ByteToChar[i];
                int low = uc & 0xFF;
                int hi = (uc >> 8) & 0xFF;
                byte[] subTable = CharToByte[hi];
                if (subTable == null)
                {
                    subTable = new byte[256];
                    CharToByte[hi] = subTable;
                }
                subTable[low] = (byte)i;
            }
        }

        /// <summary>
        /// Converts device fiscal printer byte array to UNICODE string.
        /// </summary>
        /// <param name="bytes">Fiscal byte array.</param>
        /// <returns></returns>
        public static string GetString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte c in bytes)
            {
                // The byte indexes the array directly, so every input byte gives exactly one char.
                sb.Append(ByteToChar[c]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Convert UNICODE string into fiscal printer bytes.
        /// </summary>
        /// <param name="str">The UNICODE string.</param>
        /// <returns></returns>
        public static byte[] GetBytes(string str)
        {
            var stream = new MemoryStream();
            foreach (char c in str)
            {
                // For example, 'A' (0x0041) has high byte 0 and low byte 0x41, and that slot holds
                // 0x41.
                int hi = (c >> 8) & 0xff;
                byte[] subTable = CharToByte[hi];
                byte b = 0;
                if (subTable != null)
                {
                    int low = c & 0xff;
                    b = subTable[low];
                }
                // A char with no sub-array, or whose slot was never filled and so holds 0, is
                // written as 0xFF; byte 0 is stored as slot value 0, so '\0' is also written as
                // 0xFF.
                if (b == 0)
                    b = 0xff;
                stream.WriteByte(b);
            }
            return stream.ToArray();
        }
    }
}
