namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// Which entries of period 13 (the year-end adjustments period) a search or report takes.
    /// </summary>
    public enum Period13Options
    {
        /// <summary>The entries of the twelve periods and of period 13.</summary>
        IncludePeriod13 = 0,

        /// <summary>The entries of the twelve periods only.</summary>
        NoPeriod13Entries = 1,

        /// <summary>The entries of period 13 only.</summary>
        OnlyPeriod13Entries = 2
    }
}
