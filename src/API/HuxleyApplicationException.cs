using System;

namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// The application was used in a way that it does not allow.
    /// </summary>
    public class HuxleyApplicationException : HuxleyException
    {
        public HuxleyApplicationException(string message)
            : base(ExceptionCodes.Unknown, message, null)
        {
        }

        public HuxleyApplicationException(ExceptionCodes code, string message)
            : base(code, message, null)
        {
        }
    }
}
