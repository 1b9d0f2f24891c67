namespace VALNEVIK.ARLive.CommonLedger.Utility
{
    /// <summary>
    /// Which years' profit a profit split spreads over the partners' accounts.
    /// </summary>
    public enum ProfitSplitOptions
    {
        /// <summary>The current year's earnings only.</summary>
        OnlyCurrentYear = 0,

        /// <summary>The current year's earnings and the previous year's, brought forward into retained earnings.</summary>
        CurrentYearPlusPreviousBfwd = 1,
    }
}
