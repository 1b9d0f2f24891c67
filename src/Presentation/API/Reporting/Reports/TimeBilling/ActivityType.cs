namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// Which activities a time billing report takes: all of them, or those of one kind.
    /// </summary>
    public enum ActivityType
    {
        All = 0,
        Activity = 1,
        Time = 2,
        Expense = 3,
        TimeBilling = 4,
    }
}
