namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// Which activities a time billing report takes: all of them, or those of one unit type (the
    /// values are those of Activity.UnitType).
    /// </summary>
    public enum ActivityType
    {
        /// <summary>Every activity: no unit type filter.</summary>
        All = -1,

        /// <summary>Activities charged by the hour.</summary>
        Time = 0,

        /// <summary>Activities charged by the hour (as Time).</summary>
        TimeBilling = Time,

        /// <summary>Activities charged by another unit.</summary>
        Activity = 1,

        /// <summary>Expenses charged on to the customer.</summary>
        Expense = 2
    }
}
