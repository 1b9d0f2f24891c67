namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// The billing status of an activity slip, and the statuses a time billing report takes.
    /// </summary>
    public enum SlipStatus
    {
        /// <summary>Every slip (as a filter).</summary>
        All = 0,

        /// <summary>Billed in full: nothing left to bill.</summary>
        Completed = 1,

        /// <summary>Billed in part.</summary>
        AlreadyBilled = 2,

        /// <summary>Not billed yet.</summary>
        Processed = 3,

        /// <summary>Every slip, for the totals of the productivity reports (as a filter).</summary>
        Total = 4
    }
}
