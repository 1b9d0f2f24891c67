namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// Which activity slips a time billing report takes, by what is left to bill.
    /// </summary>
    public enum SlipStatus
    {
        All = 0,
        Completed = 1,
        AlreadyBilled = 2,
        Processed = 3,
        Total = 4,
    }
}
