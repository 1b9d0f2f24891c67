namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of a customer in two date ranges side by side.
    /// </summary>
    public interface IRptCustomerAnalyseSalesFYComparison
    {
    }
}
