namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// An item as a report shows it.
    /// </summary>
    public interface IRptItemSummary
    {
    }
}
