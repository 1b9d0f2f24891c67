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
        This12And13Year = 2,

        /// <summary>The entries of the twelve periods only (as AllPeriods).</summary>
        NoPeriod13Entries = AllPeriods,

        /// <summary>The entries of period 13 only (as This13Year).</summary>
        OnlyPeriod13Entries = This13Year,

        /// <summary>The entries of the twelve periods and of period 13 (as This12And13Year).</summary>
        IncludePeriod13 = This12And13Year,

        /// <summary>The entries of period 13 left out.</summary>
        Ignore13Period = 3,

        /// <summary>The balances with the activity of period 13 in them.</summary>
        IncludeBalanceActivityAndP13 = 4,

        /// <summary>The entries of period 13 shown with the others.</summary>
        Show13ThPeriod = 5,

        /// <summary>The entries of the period 13 that follows the range left out.</summary>
        HideNext13ThPeriod = 6,

        /// <summary>The entries of period 13 left out.</summary>
        Exclude13th = 7,

        /// <summary>The entries of period 13 only.</summary>
        Only13th = 8,

        /// <summary>The entries as they stand, of the twelve periods and of period 13 (as This12And13Year).</summary>
        Actual = This12And13Year
    }
}
