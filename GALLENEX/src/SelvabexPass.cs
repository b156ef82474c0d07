/*
 * Holds three strings in private fields behind read/write properties with no checks, so any text,
 * null included, is stored and returned unchanged.
 */
using System;
using System.Security.Cryptography;

namespace GALLENEX
{
    /// <summary>
    /// With this attribute, the runtime serializer writes and reads the three private fields
    /// directly, not the properties.
    /// </summary>
    [Serializable]
    public class SelvabexPass
    {
        string clearCash;

        public string ClearCash
        {
            get
            {
                return clearCash;
            }
            set
            {
                clearCash = value;
            }
        }

        string versionChanged;

        public string VersionChanged
        {
            get
            {
                return versionChanged;
            }
            set
            {
                versionChanged = value;
            }
        }

        string salesroomInfo;

        public string SalesroomInfo
        {
            get
            {
                return salesroomInfo;
            }
            set
            {
                salesroomInfo = value;
            }
        }
    }
}
