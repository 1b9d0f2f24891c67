namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// Whether a time billing report takes the chargeable activities, the others, or both.
    /// </summary>
    public enum ActivityStatus
    {
        All = 0,
        Chargeable = 1,
        NonChargeable = 2,
    }
}
