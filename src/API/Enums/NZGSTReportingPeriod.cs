namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// How often a New Zealand GST return is made; the value is the number of months it covers.
    /// </summary>
    public enum NZGSTReportingPeriod
    {
        None = 0,
        Monthly = 1,
        TwoMonthly = 2,
        SixMonthly = 6
    }
}
