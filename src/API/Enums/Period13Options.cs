namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// Which amounts a report takes when the year has a 13th (adjustment) period.
    /// </summary>
    public enum Period13Options
    {
        /// <summary>The ordinary amounts only.</summary>
        AllPeriods = 0,

        /// <summary>The 13th period amounts only.</summary>
        This13Year = 1,

        /// <summary>The ordinary and the 13th period amounts together.</summary>
        This12And13Year = 2
    }
}
