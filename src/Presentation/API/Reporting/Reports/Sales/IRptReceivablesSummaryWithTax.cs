namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The receivables of a customer with the tax still owed in them.
    /// </summary>
    public interface IRptReceivablesSummaryWithTax
    {
    }
}
