namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A sold item with its current price and costs, for setting item prices.
    /// </summary>
    public interface ISetItemPriceSummary
    {
        int Id { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        string SellingUnitOfMeasure { get; }

        decimal CurrentPrice { get; }

        decimal AverageCost { get; }

        decimal LastPurchasePrice { get; }
    }
}
