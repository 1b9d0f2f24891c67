using System;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.SQL
{
    /// <summary>
    /// Runs an action again when it fails, up to a set number of attempts.
    /// </summary>
    public interface IRetryAction
    {
        /// <summary>
        /// Runs the action; a failure that shouldRetry accepts (every failure when it is null) is
        /// tried again until the attempts run out, then thrown.
        /// </summary>
        void Execute(Action action, Func<Exception, bool> shouldRetry);
    }
}
