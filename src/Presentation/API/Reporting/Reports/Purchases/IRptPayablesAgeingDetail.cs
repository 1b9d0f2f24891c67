namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// An open purchase of a supplier in the payables ageing detail.
    /// </summary>
    public interface IRptPayablesAgeingDetail
    {
    }
}
