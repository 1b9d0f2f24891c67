namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A line of a sale of an item.
    /// </summary>
    public interface IRptItemSaleLine
    {
    }
}
