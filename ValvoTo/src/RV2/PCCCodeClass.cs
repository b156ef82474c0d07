/*
 * Computes a short machine code and caches it for later calls. The MAC addresses of non-loopback
 * interfaces are cleaned and sorted, joined with commas and appended to the upper-cased machine
 * name. That text is hashed with SHA-256, and its first eight bytes become four dash-separated hex
 * groups.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace RV2
{
    /// <summary>
    /// This machine's PC code: a hash of the machine name and its physical network addresses, the
    /// same on every call on the same machine.
    /// </summary>
    public static class PCCCodeClass
    {
        private static string _pccCode;

        public static string GetPccCode
        {
            get
            {
                if (_pccCode != null)
                    return _pccCode;
                string macs = string.Empty;
                try
                {
                    // Blank and all-zero addresses are dropped, and Distinct and OrderBy make the
                    // result independent of interface order; if enumeration throws, macs stays
                    // empty and only the machine name is hashed.
                    macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                        .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        .Select(n => n.GetPhysicalAddress().ToString())
                        .Where(m => m.Length > 0 && m.Trim('0').Length > 0)
                        .Distinct().OrderBy(m => m));
                }
                catch (Exception)
                {
                }
                using (var sha = SHA256.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant() + "|" + macs));
                    string hex = BitConverter.ToString(hash, 0, 8).Replace("-", string.Empty);
                    // Eight bytes give 16 hex digits, so 0123456789ABCDEF becomes
                    // 0123-4567-89AB-CDEF.
                    _pccCode = string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 4, 4)));
                }
                return _pccCode;
            }
        }
    }
}
