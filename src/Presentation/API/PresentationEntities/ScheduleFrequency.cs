namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// How often a recurring transaction falls due.
    /// </summary>
    public enum ScheduleFrequency
    {
        /// <summary>Recorded once and not again.</summary>
        OneTimeOnly
    }
}
