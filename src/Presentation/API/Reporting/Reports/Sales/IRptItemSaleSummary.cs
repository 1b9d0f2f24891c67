namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A sale of an item as the item sales summary reports show it.
    /// </summary>
    public interface IRptItemSaleSummary
    {
    }
}
