namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An inventoried item with its quantity on hand and average cost, for counting inventory.
    /// </summary>
    public interface ICountInventorySummary
    {
        int Id { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        string BuyingUnitOfMeasure { get; }

        double OnHand { get; }

        decimal AverageCost { get; }
    }
}
