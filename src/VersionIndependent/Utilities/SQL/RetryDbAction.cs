/*
 * Runs an action again after each failure that the optional filter accepts, sleeping a fixed
 * interval between tries; a failure the filter rejects escapes at once.
 */
using System;
using System.Threading;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.SQL
{
    /// <summary>
    /// Retries a database action the given number of times, waiting the given interval (in
    /// milliseconds) between attempts.
    /// </summary>
    public class RetryDbAction : IRetryAction
    {
        public RetryDbAction(int retryCount, int retryIntervalMilliseconds)
        {
            RetryCount = retryCount;
            RetryIntervalMilliseconds = retryIntervalMilliseconds;
        }

        public int RetryCount { get; }

        public int RetryIntervalMilliseconds { get; }

        public void Execute(Action action, Func<Exception, bool> shouldRetry)
        {
            // The exception filter lets the last try's failure escape: with RetryCount 3 the
            // action runs at most three times and sleeps twice, and with RetryCount 1 or less it
            // runs once.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    action();
                    return;
                }
                catch (Exception ex) when (attempt < RetryCount && (shouldRetry == null || shouldRetry(ex)))
                {
                    Thread.Sleep(RetryIntervalMilliseconds);
                }
            }
        }
    }
}
