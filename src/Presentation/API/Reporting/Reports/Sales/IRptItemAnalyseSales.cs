namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of an item in a date range.
    /// </summary>
    public interface IRptItemAnalyseSales
    {
    }
}
