namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A sale of an item with its line as the item sales detail reports show it.
    /// </summary>
    public interface IRptItemSaleDetail
    {
    }
}
