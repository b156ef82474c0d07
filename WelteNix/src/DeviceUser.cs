using System;
using System.Runtime.Serialization;

namespace WelteNix
{
    [DataContract]
    public class DeviceUser
    {
        /// <summary>
        /// Raw device user number, stored 50 above the UserType value; for example, a UserType of 2
        /// is held as 52 and written to the device as 52.
        /// </summary>
        internal int _UserID;

        /// <summary>
        /// Gets or sets the user identifier that is member of UserType enum
        /// </summary>
        [DataMember]
        public UserType UserID { get { return (UserType)(_UserID - 50); } set { _UserID = (int)value + 50; } }

        /// <summary>
        /// Gets or sets a value indicating whether the user is enabled or disabled.
        /// </summary>
        [DataMember]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the name of the user
        /// </summary>
        [DataMember]
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the password of the user.
        /// Password must be a five digit number bewteen 10000 and 99999.
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this user has permission to access PLU properties like PLUs items, Images and hot keys.
        /// </summary>
        [DataMember]
        public bool AccessToPluProperties { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this user has permission to access users properties like users, hot keys, taxes and records.
        /// </summary>
        [DataMember]
        public bool AccessToUserProperties { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this user has permission to access device settings such as device date and language.
        /// </summary>
        [DataMember]
        public bool AccessToDeviceSettings { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this user has permission to access printer settings.
        /// </summary>
        [DataMember]
        public bool AccessToPrinterSettings { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this user has permission to access records and statistics reports.
        /// </summary>
        [DataMember]
        public bool AccessToReports { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this user has permission to access device internal storage.
        /// </summary>
        [DataMember]
        public bool AccessToFalshMemoryFunctions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this user has permission to access network settings such as Wifi service and TCP/IP connection.
        /// </summary>
        [DataMember]
        public bool AccessToNetworkSettings { get; set; }

        /// <summary>
        /// Only the first seven characters are read, but anything shorter than fifteen characters
        /// is ignored and leaves every permission unchanged.
        /// </summary>
        internal void SetPermisionsFromString(string accessStr)
        {
            if (string.IsNullOrEmpty(accessStr) || accessStr.Length < 15)
                return;

            AccessToPluProperties = accessStr[0] == '1';
            AccessToUserProperties = accessStr[1] == '1';
            AccessToDeviceSettings = accessStr[2] == '1';
            AccessToPrinterSettings = accessStr[3] == '1';
            AccessToReports = accessStr[4] == '1';
            AccessToFalshMemoryFunctions = accessStr[5] == '1';
            AccessToNetworkSettings = accessStr[6] == '1';
        }

        /// <summary>
        /// Produces fifteen characters: seven permission flags followed by eight zero padding
        /// characters, which is the same length that SetPermisionsFromString requires.
        /// </summary>
        internal string GetAccessString()
        {
            return string.Format("{0}{1}{2}{3}{4}{5}{6}00000000",
                AccessToPluProperties ? "1" : "0",
                AccessToUserProperties ? "1" : "0",
                AccessToDeviceSettings ? "1" : "0",
                AccessToPrinterSettings ? "1" : "0",
                AccessToReports ? "1" : "0",
                AccessToFalshMemoryFunctions ? "1" : "0",
                AccessToNetworkSettings ? "1" : "0");
        }

        /// <summary>
        /// Parses one tab-separated device line ending in a newline: id, enabled flag, name,
        /// password, permission string. If there is no match, the object is left untouched.
        /// </summary>
        internal void ConvertFromDeviceStr(string str)
        {
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"(?<ID>\d+)\t(?<EN>\d+)\t(?<NAME>.*?)\t(?<PASS>.*)\t(?<PERM>.*)\n");
            var m = r.Match(str);
            if (m.Success)
            {
                // The raw device number is stored as is; the UserID property takes 50 away when it
                // is read.
                this._UserID = Convert.ToInt32(m.Groups["ID"].Value);
                this.Enabled = m.Groups["EN"].Value == "1";
                this.Username = m.Groups["NAME"].Value;
                this.Password = m.Groups["PASS"].Value;
                this.SetPermisionsFromString(m.Groups["PERM"].Value);
            }
        }

        /// <summary>
        /// This is the reverse of ConvertFromDeviceStr, and the output must keep the trailing
        /// newline because the parser's pattern requires it.
        /// </summary>
        internal string ConvertToDeviceString()
        {
            return string.Format("{0}\t{1}\t{2}\t{3}\t{4}\n", this._UserID.ToString(), this.Enabled ? "1" : "0", this.Username, this.Password, this.GetAccessString());
        }
    }
}
