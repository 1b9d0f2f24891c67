using System;

namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// A value of the company file that could not be read or stored.
    /// </summary>
    public class HuxleyDataException : HuxleyException
    {
        public HuxleyDataException(ExceptionCodes code)
            : base(code, null, null)
        {
        }

        public HuxleyDataException(ExceptionCodes code, Exception innerException)
            : base(code, null, innerException)
        {
        }

        /// <summary>
        /// The message is a format string; args are the values that it names.
        /// </summary>
        public HuxleyDataException(ExceptionCodes code, string message, params object[] args)
            : base(code, args == null || args.Length == 0 ? message : string.Format(message, args), null)
        {
            Args = args;
        }

        public object[] Args { get; }
    }
}
