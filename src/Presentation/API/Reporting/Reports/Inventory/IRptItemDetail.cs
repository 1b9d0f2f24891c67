namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// The selling and buying details of an item as a report shows them.
    /// </summary>
    public interface IRptItemDetail
    {

        int Id { get; }

        IRptItemSummary ItemSummary { get; }

        decimal? BaseSellingPrice { get; }

        int? SellTaxCodeId { get; }

        string SellingUnitOfMeasure { get; }

        double? NumberItemsPerSellingUnit { get; }

        decimal StandardCost { get; }
    }
}
