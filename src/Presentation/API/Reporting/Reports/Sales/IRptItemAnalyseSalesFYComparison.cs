namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of an item in two date ranges side by side.
    /// </summary>
    public interface IRptItemAnalyseSalesFYComparison
    {
    }
}
