using System;

namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// An error of the application, with its code.
    /// </summary>
    public abstract class HuxleyException : Exception
    {
        protected HuxleyException(ExceptionCodes code, string message, Exception innerException)
            : base(message ?? code.ToString(), innerException)
        {
            Code = code;
        }

        public ExceptionCodes Code { get; }
    }
}
