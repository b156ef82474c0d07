using System;

namespace WelteNix
{
    /// <summary>
    /// Represents a firmware file packets that used to update all scale device of specific model.
    /// </summary>
    public class Firmware
    {
        /// <summary>
        /// The number of payload bytes per page. A data packet is this many bytes plus a 12-byte
        /// header.
        /// </summary>
        public const uint PageSize = 1024;

        /// <summary>
        /// Initializes a new instance of the <see cref="Firmware"/> class.
        /// </summary>
        /// <param name="id">Device model string.</param>
        /// <param name="data">Binary image of firmware file.</param>
        public Firmware(string id, byte[] data)
        {
            this.DeviceID = id;
            this.Data = data;
        }

        /// <summary>
        /// Gets or sets the device model string.
        /// </summary>
        /// <value>
        /// The device identifier.
        /// </value>
        public string DeviceID { get; set; }

        /// <summary>
        /// Gets or sets the binary image of firmware file.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public byte[] Data { get; set; }

        /// <summary>
        /// Gets the size of data.
        /// </summary>
        /// <value>
        /// The size of the data.
        /// </value>
        public int DataSize
        {
            get { if (this.Data != null) return this.Data.Length; else return 0; }
        }

        /// <summary>
        /// Gets the maximum valid page number.
        /// </summary>
        /// <value>
        /// The maximum valid page.
        /// </value>
        public uint MaxValidPage
        {
            get
            {
                // Rounds up to a whole page, so the count includes a partial last page; for
                // example, 2500 bytes gives 3 pages.
                var size = (uint)(this.DataSize / PageSize);
                if (this.DataSize % PageSize == 0)
                    return size;
                else
                    return size + 1;
            }
        }

        /// <summary>
        /// Gets the specified page of firmware.
        /// </summary>
        /// <param name="PageNumber">The page number.</param>
        /// <returns></returns>
        public byte[] GetPacket(uint PageNumber)
        {
            byte[] data = null;
            // Page zero is a 12-byte header made only of zeros and carries no data.
            if (PageNumber == 0)
            {
                data = new byte[12];
                Array.Copy(BitConverter.GetBytes(0), 0, data, 0, 4);
                Array.Copy(BitConverter.GetBytes(0), 0, data, 4, 4);
                Array.Copy(BitConverter.GetBytes(0), 0, data, 8, 4);
            }
            else
            {
                uint size = PageSize;
                // Pages start at 1, so page 1 covers bytes 0 to 1023.
                uint start = (PageNumber - 1) * PageSize;
                uint end = (PageNumber) * PageSize;
                if (end > this.DataSize)
                {
                    // The last partial page is shorter; for example, with 2500 bytes, page 3 has
                    // size 2500 % 1024 = 452. If the data length is an exact multiple of the page
                    // size, end never goes past it, so size stays 1024.
                    size = (uint)this.DataSize % PageSize;
                }

                // The buffer is always 1036 bytes, so a short last page is padded with zeros after
                // its data.
                data = new byte[1036];
                // The header holds page number, size and checksum, each as 4 bytes in
                // BitConverter's machine byte order.
                Array.Copy(BitConverter.GetBytes(PageNumber), 0, data, 0, 4);
                Array.Copy(BitConverter.GetBytes(size), 0, data, 4, 4);
                Array.Copy(BitConverter.GetBytes(this.GetDataCheckSum(start, size)), 0, data, 8, 4);
                Array.Copy(this.Data, start, data, 12, size);
            }

            return data;
        }

        /// <summary>
        /// The checksum is the plain sum of the unsigned bytes, and it wraps around on uint
        /// overflow.
        /// </summary>
        private uint GetDataCheckSum(uint start, uint size)
        {
            uint result = 0;
            for (uint i = 0; i < size; i++)
            {
                result += Data[start + i];
            }

            return result;
        }
    }
}
