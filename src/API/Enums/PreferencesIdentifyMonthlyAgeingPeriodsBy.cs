namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// How monthly ageing periods are labelled (the preference's IdentifyAgeByMonthNumber).
    /// </summary>
    public enum PreferencesIdentifyMonthlyAgeingPeriodsBy
    {
        /// <summary>By the name of the month, e.g. "Mar".</summary>
        MonthName = 0,

        /// <summary>By how many months ago, e.g. "1 Month".</summary>
        NumberOfMonths = 1
    }
}
