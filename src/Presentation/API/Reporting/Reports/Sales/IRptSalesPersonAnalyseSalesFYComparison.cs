namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of a salesperson in two date ranges side by side.
    /// </summary>
    public interface IRptSalesPersonAnalyseSalesFYComparison
    {
    }
}
