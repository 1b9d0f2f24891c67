using System;

namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The stages of a job that a job report takes; the flags combine.
    /// </summary>
    [Flags]
    public enum JobProgressOptions
    {
        NotStarted = 1,
        InProgress = 2,
        Complete = 4
    }
}
