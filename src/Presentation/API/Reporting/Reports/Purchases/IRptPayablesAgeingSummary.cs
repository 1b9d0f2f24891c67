namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// The payables of a supplier spread over the ageing periods.
    /// </summary>
    public interface IRptPayablesAgeingSummary
    {
    }
}
