/*
 * Exception for a badly formatted password, with the usual four constructors, including the
 * serialization one.
 */
using System;
using System.Runtime.Serialization;

namespace WelteNix
{
    [Serializable]
    public class PasswordFormatException : Exception
    {
        public PasswordFormatException()
            : base()
        {
        }

        public PasswordFormatException(string message)
            : base(message)
        {
        }

        public PasswordFormatException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected PasswordFormatException(
          SerializationInfo info,
          StreamingContext context)
          : base(info, context)
        {
        }

        /// <summary>
        /// Any message passed to a constructor is ignored by this property, which always returns
        /// this fixed text.
        /// </summary>
        public override string Message
        {
            get { return "Password format is wrong"; }
        }
    }
}
