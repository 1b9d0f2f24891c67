namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of a customer in a date range.
    /// </summary>
    public interface IRptCustomerAnalyseSales
    {
    }
}
