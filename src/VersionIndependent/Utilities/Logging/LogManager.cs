using System;
using System.Diagnostics;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.Logging
{
    /// <summary>
    /// Hands out loggers named after the class that asks, which write to the trace listeners.
    /// </summary>
    public static class LogManager
    {
        public static ILogger GetCurrentClassLogger()
        {
            var type = new StackFrame(1, false).GetMethod()?.DeclaringType;
            return new TraceLogger(type?.FullName ?? "Unknown");
        }

        private sealed class TraceLogger : ILogger
        {
            private readonly string _name;

            public TraceLogger(string name)
            {
                _name = name;
            }

            public void WarningException(string message, Exception exception)
            {
                Trace.TraceWarning("{0}: {1} {2}", _name, message, exception);
            }
        }
    }
}
