/*
 * Exception raised when the device is not connected; it provides the usual four constructors,
 * including the serialization one, and reports a fixed message.
 */
using System;
using System.Runtime.Serialization;

namespace WelteNix
{
    [Serializable]
    public class DeviceNotConnectedException : Exception
    {
        public DeviceNotConnectedException()
            : base()
        {
        }

        public DeviceNotConnectedException(string message)
            : base(message)
        {
        }

        public DeviceNotConnectedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected DeviceNotConnectedException(
          SerializationInfo info,
          StreamingContext context)
          : base(info, context)
        {
        }

        /// <summary>
        /// Any message passed to a constructor is ignored by this property, which always returns
        /// the fixed text below.
        /// </summary>
        public override string Message
        {
            get { return "Device is not connected"; }
        }
    }
}
