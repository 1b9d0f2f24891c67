namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// How often a recurring transaction falls due.
    /// </summary>
    public enum ScheduleFrequency
    {
        /// <summary>Recorded once and not again.</summary>
        OneTimeOnly,

        Weekly,

        Fortnightly,

        Monthly,

        Quarterly,

        Yearly,

        Daily,

        /// <summary>Twice a month, fifteen days apart.</summary>
        TwiceAMonth
    }
}
