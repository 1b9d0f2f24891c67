namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An item in the item list: whether it is sold, bought and inventoried, its supplier and its price.
    /// </summary>
    public interface IItemSummary
    {
        int Id { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        string ItemDescription { get; }

        bool IsInactive { get; }

        bool IsSold { get; }

        bool IsBought { get; }

        bool IsInventoried { get; }

        int? SupplierId { get; }

        string SupplierName { get; }

        string SupplierItemNumber { get; }

        decimal? BaseSellingPrice { get; }

        double QuantityOnHand { get; }
    }
}
