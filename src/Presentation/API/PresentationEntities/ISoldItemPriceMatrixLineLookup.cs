namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A price of a sold item at a price level and quantity.
    /// </summary>
    public interface ISoldItemPriceMatrixLineLookup : ILookupKey
    {
        int SoldItemId { get; }

        int PriceLevelId { get; }

        double Quantity { get; }

        decimal PriceForQuantity { get; }

        byte[] ChangeCtr { get; }
    }
}
