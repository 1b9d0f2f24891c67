using System;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.Logging
{
    /// <summary>
    /// Writes messages of one class to the log.
    /// </summary>
    public interface ILogger
    {
        /// <summary>Logs a warning with the exception that caused it.</summary>
        void WarningException(string message, Exception exception);
    }
}
