namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// The payables of a supplier with the tax still owed in them.
    /// </summary>
    public interface IRptPayablesSummaryWithTax
    {
    }
}
